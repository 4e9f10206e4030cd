/*
 * Checks the file-system item types with xUnit. It tests that folder, partition and file ids
 * become underscore-joined text and parse back, and that ObjectConverter writes a SysFile to text
 * and reads it back. It also tests that clones of SysFile and SysFolder own their identifiers, and
 * that EDBFile takes attributes only from a file whose name has the STM extension. Each test
 * builds its own objects, so the tests share no state.
 */
using System.Collections.Generic;
using TORTEZA.FileSystemItems;
using Xunit;

namespace PDF_Merge.Tests
{
    public class FileSystemItemsTests
    {
        [Fact]
        public void FolderID_RoundTripsThroughItsUniqueId()
        {
            FolderID l_objId = new FolderID("R", "5", "35");
            // The constructor takes reader, partition and node as text, and the unique id holds
            // those three followed by a fourth trailing part.
            Assert.Equal("R_5_35_10", l_objId.GetUniqueFolderID());

            // Parsing the id back turns the partition and node text into numbers, so 5 and 35 come
            // back as integers.
            FolderID l_objBack = FolderID.GetFolderObject(l_objId.GetUniqueFolderID());
            Assert.Equal("R", l_objBack.ReaderID);
            Assert.Equal(5, l_objBack.PartitionID.PartitionIdOrOffset);
            Assert.Equal(35, l_objBack.FolderNodeNumber);
            Assert.Equal("R_5", PartitionId.GetPartitionObject("R_5").GetUniquePartitionId());
            // A file id appends its node number to its parent folder's id: R_5_35_10 plus 7 gives
            // R_5_35_10_7.
            Assert.Equal("R_5_35_10_7", new FileID { FileNodeNumber = 7, ParentFolderID = l_objBack }.GetUniqueFileId());
        }

        [Fact]
        public void GetFolderObject_NullForEmptyOrOtherPartCount()
        {
            Assert.Null(FolderID.GetFolderObject(null));
            Assert.Null(FolderID.GetFolderObject(""));
            // Null, empty text, and text with the wrong number of parts all give null rather than
            // throwing; three parts is one short of a folder id.
            Assert.Null(FolderID.GetFolderObject("R_5_35"));
        }

        [Fact]
        public void ObjectConverter_RoundTripsSysFileAndRefusesNull()
        {
            ObjectConverter l_objConverter = new ObjectConverter();
            SysFile l_objFile = new SysFile { Name = "a.pdf", ActualSize = 42, FilePath = new List<string> { "/x y/a.pdf" } };

            // The source path comes back with the space encoded as %20 and the comma kept as is. A
            // plain path that ObjectToString did not produce gives an empty source path.
            string l_strText = l_objConverter.ObjectToString("/x y/a,b.pdf", l_objFile);
            Assert.Equal("/x%20y/a,b.pdf", l_objConverter.GetSourceFilePath(l_strText));
            Assert.Equal("", l_objConverter.GetSourceFilePath("/x/a.pdf"));
            SysFile l_objBack = Assert.IsType<SysFile>(l_objConverter.StringToObject(l_strText));
            Assert.Equal("a.pdf", l_objBack.Name);
            Assert.Equal(42, l_objBack.ActualSize);

            // Both directions return null for null input.
            Assert.Null(l_objConverter.ObjectToString("/x/a.pdf", null));
            Assert.Null(l_objConverter.StringToObject(null));
        }

        [Fact]
        public void Clones_HaveIdentifiersIndependentOfTheOriginal()
        {
            FolderID l_objFolderId = new FolderID("R", "5", "35");
            SysFile l_objFile = new SysFile { FileID = new FileID { FileNodeNumber = 7, ParentFolderID = l_objFolderId }, CompleteId = "R_5_35_10_7", Attributes = 32 };
            SysFile l_objFileClone = (SysFile)l_objFile.Clone();
            Assert.Equal("R_5_35_10_7", l_objFileClone.CompleteId);
            Assert.Equal(32, l_objFileClone.Attributes);
            // Changing the clone's nested ids leaves the original's unique id as it was. So the
            // clone holds its own FileID, parent FolderID and PartitionId instead of sharing the
            // original's.
            l_objFileClone.FileID.ParentFolderID.PartitionID.ReaderId = "Other";
            l_objFileClone.FileID.FileNodeNumber = 8;
            Assert.Equal("R_5_35_10_7", l_objFile.FileID.GetUniqueFileId());

            SysFolder l_objFolder = new SysFolder { FolderID = l_objFolderId };
            SysFolder l_objFolderClone = (SysFolder)l_objFolder.Clone();
            Assert.Equal("R_5_35_10", l_objFolderClone.FolderID.GetUniqueFolderID());
            l_objFolderClone.FolderID.PartitionID.PartitionIdOrOffset = 9;
            l_objFolderClone.FolderID.FolderNodeNumber = 1;
            Assert.Equal("R_5_35_10", l_objFolder.FolderID.GetUniqueFolderID());
        }

        [Fact]
        public void AddStmFileAttributes_TakesOnlyAnStmFile()
        {
            EDBFile l_objEdb = new EDBFile();
            // A file whose name lacks the STM extension leaves STMPath empty and STMOffsets null.
            l_objEdb.AddStmFileAttributes(new SysFile { Name = "mail.edb", FilePath = new List<string> { "/d/mail.edb" }, Offsets = new List<long> { 1 } });
            Assert.Equal("", l_objEdb.STMPath);
            Assert.Null(l_objEdb.STMOffsets);

            // The extension is matched whatever its case (mail.STM). STMPath comes out as the
            // second of the two FilePath entries, and the offsets and sizes are taken from the
            // file.
            l_objEdb.AddStmFileAttributes(new SysFile { Name = "mail.STM", FilePath = new List<string> { "/d/mail.edb", "/d/mail.stm" }, Offsets = new List<long> { 1 }, Sizes = new List<long> { 2 } });
            Assert.Equal("/d/mail.stm", l_objEdb.STMPath);
            Assert.Equal(new List<long> { 1 }, l_objEdb.STMOffsets);
            Assert.Equal(new List<long> { 2 }, l_objEdb.STMSizes);
        }
    }
}
