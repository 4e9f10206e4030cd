/*
 * Tests how ScanPresenter loads PDF files and folders into the shared main form's file grid and
 * removes them again. Each load takes two steps: AddFilesToGrid or DisplayFoldersGridView returns
 * a result object, then ApplyFileLoadResult or ApplyFolderLoadResult puts it into the grid.
 * Splitting the steps lets a test check the result's flags as well as the rows. Besides the grid,
 * the presenter keeps static AddedFile, AddedFolderMap and Parentfolders collections, and the
 * screen keeps a ProtectedFiles list. The tests check that these stay in step with the rows.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace PDF_Merge.Tests
{
    [Collection("MainForm")]
    public class ScanPresenterTests
    {
        private readonly Scan_Presenter m_objScreen;
        private readonly ScanPresenter m_objPresenter;
        private readonly DataTable m_dtFiles;

        /// <summary>
        /// The form lives across tests, so the grid and static collections are cleared first. The
        /// DataTable is read from the grid's DataSource after clearing.
        /// </summary>
        public ScanPresenterTests(MainFormFixture p_objFixture)
        {
            m_objScreen = p_objFixture.Form.ScanPresenterObj;
            m_objPresenter = m_objScreen.m_objScanPresenter;
            m_objPresenter.ClearAllFiles();
            m_dtFiles = (DataTable)m_objScreen.gv_Files.DataSource;
        }

        private List<string> ListedFiles()
        {
            // Column 0 of each row is the full file path.
            return m_dtFiles.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
        }

        [Fact]
        public void AddFiles_ListsSizesAndProtection_SkipsDuplicatesAndMissing()
        {
            string l_strFolder = Pdfs.TempFolder();
            string l_strPlain1 = Pdfs.Make(Path.Combine(l_strFolder, "one.pdf"));
            string l_strPlain2 = Pdfs.Make(Path.Combine(l_strFolder, "two.pdf"));
            string l_strLocked = Pdfs.Make(Path.Combine(l_strFolder, "locked.pdf"), "open", "owner");

            // A missing file is left out without failing the load. HasDuplicate stays false
            // because every path is new.
            ScanPresenter.FileLoadResult l_objResult = m_objPresenter.AddFilesToGrid(new[] { l_strPlain1, l_strPlain2, Path.Combine(l_strFolder, "missing.pdf"), l_strLocked });
            m_objPresenter.ApplyFileLoadResult(l_objResult);

            Assert.False(l_objResult.HasDuplicate);
            Assert.Equal(new[] { l_strPlain1, l_strPlain2, l_strLocked }, ListedFiles());
            foreach (DataRow l_objRow in m_dtFiles.Rows)
            {
                // Column 1 is the size in whole kilobytes, the byte length divided by 1024 with
                // the remainder dropped. For example, 3000 bytes shows as 2.
                Assert.Equal((int)(new FileInfo((string)l_objRow[0]).Length / 1024), l_objRow[1]);
            }
            // Only the password-protected file gets Enter Password in column 3 and a place in
            // ProtectedFiles. Plain files leave that cell DBNull.
            Assert.Equal("Enter Password", m_dtFiles.Rows[2][3]);
            Assert.Equal(System.DBNull.Value, m_dtFiles.Rows[0][3]);
            Assert.Equal(new[] { l_strLocked }, m_objScreen.ProtectedFiles);

            // Adding a path already listed sets HasDuplicate and adds no row.
            l_objResult = m_objPresenter.AddFilesToGrid(new[] { l_strPlain1 });
            m_objPresenter.ApplyFileLoadResult(l_objResult);
            Assert.True(l_objResult.HasDuplicate);
            Assert.Equal(3, m_dtFiles.Rows.Count);
        }

        [Fact]
        public void AddFolder_ListsNestedPdfsWithDisplayPaths_EmptyFolderFindsNone()
        {
            string l_strRoot = Path.Combine(Pdfs.TempFolder(), "Top");
            string l_strA = Pdfs.Make(Path.Combine(l_strRoot, "a.pdf"));
            string l_strB = Pdfs.Make(Path.Combine(l_strRoot, "Sub", "b.pdf"));
            File.WriteAllText(Path.Combine(l_strRoot, "note.txt"), "not a pdf");

            ScanPresenter.FolderLoadResult l_objResult = m_objPresenter.DisplayFoldersGridView(l_strRoot);
            m_objPresenter.ApplyFolderLoadResult(l_objResult);

            // Files ending in .pdf are listed at any depth and the text file is skipped. The order
            // is not fixed, so the paths are sorted before comparing.
            Assert.Equal(new[] { l_strA, l_strB }, ListedFiles().OrderBy(p => p));
            char l_chSep = Path.DirectorySeparatorChar;
            // AddedFolderMap maps each full path to its path from the chosen folder's name down,
            // starting with a separator. For example, b.pdf maps to the separator, Top, separator,
            // Sub, separator, b.pdf.
            Assert.Equal(l_chSep + "Top" + l_chSep + "a.pdf", ScanPresenter.AddedFolderMap[l_strA]);
            Assert.Equal(l_chSep + "Top" + l_chSep + "Sub" + l_chSep + "b.pdf", ScanPresenter.AddedFolderMap[l_strB]);
            // Parentfolders records the chosen folder itself, once.
            Assert.Equal(new[] { l_strRoot }, ScanPresenter.Parentfolders);

            // Back from the unlock screen keeps the list, so the same folder adds nothing again.
            Common.IsBack = true;
            l_objResult = m_objPresenter.DisplayFoldersGridView(l_strRoot);
            m_objPresenter.ApplyFolderLoadResult(l_objResult);
            Assert.True(l_objResult.HasDuplicate);
            Assert.Equal(2, m_dtFiles.Rows.Count);

            string l_strEmpty = Pdfs.TempFolder();
            // A folder holding no PDFs reports FoundPdfFiles as false.
            Assert.False(m_objPresenter.DisplayFoldersGridView(l_strEmpty).FoundPdfFiles);
        }

        [Fact]
        public void Remove_TakesExactlyTheGivenRows_RemoveAllEmptiesEverything()
        {
            string l_strRoot = Pdfs.TempFolder();
            string l_strFolder = Path.Combine(l_strRoot, "F");
            string l_strInFolder = Pdfs.Make(Path.Combine(l_strFolder, "in.pdf"));
            m_objPresenter.ApplyFolderLoadResult(m_objPresenter.DisplayFoldersGridView(l_strFolder));
            string l_strKeep = Pdfs.Make(Path.Combine(l_strRoot, "keep.pdf"));
            string l_strLocked = Pdfs.Make(Path.Combine(l_strRoot, "locked.pdf"), "open", "owner");
            m_objPresenter.ApplyFileLoadResult(m_objPresenter.AddFilesToGrid(new[] { l_strKeep, l_strLocked }));
            Assert.Equal(new[] { l_strInFolder, l_strKeep, l_strLocked }, ListedFiles());

            // Indexes are grid row positions, so 0 and 2 take the folder's file and the locked
            // file.
            m_objPresenter.Remove_Selected_Files(new List<int> { 0, 2 });

            Assert.Equal(new[] { l_strKeep }, ListedFiles());
            // Removing the folder's only file also clears its entries in AddedFolderMap,
            // Parentfolders and AddedFile. Removing the locked file empties ProtectedFiles.
            Assert.Empty(ScanPresenter.AddedFolderMap);
            Assert.Empty(ScanPresenter.Parentfolders);
            Assert.Empty(m_objScreen.ProtectedFiles);
            Assert.False(ScanPresenter.AddedFile.ContainsKey(l_strInFolder));

            m_objPresenter.ApplyFolderLoadResult(m_objPresenter.DisplayFoldersGridView(l_strFolder));
            // ClearAllFiles empties the grid and all three static collections in one call.
            m_objPresenter.ClearAllFiles();
            Assert.Empty(m_dtFiles.Rows);
            Assert.Empty(ScanPresenter.AddedFolderMap);
            Assert.Empty(ScanPresenter.Parentfolders);
            Assert.Empty(ScanPresenter.AddedFile);
        }
    }
}
