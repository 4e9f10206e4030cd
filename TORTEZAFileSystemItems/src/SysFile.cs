/*
 * Describes one file found by a reader: its names and paths, its parent folders, its timestamps,
 * lists of data offsets and sizes, its size figures, its flags, and the reader stream objects it
 * came from. Clone builds the FileID chain as new objects. That chain is the FileID, its
 * ParentFolderID, and that folder's PartitionId. Every list and stream field is shared with the
 * original. Cloning an EDBFile yields a plain SysFile, so its STM fields are not carried over.
 */
#region using derective

using System;
using System.Collections.Generic;

#endregion

namespace TORTEZA.FileSystemItems
{
    [Serializable]
    public class SysFile : ICloneable
    {
        #region private variables
        /// <summary>
        /// Has no access keyword, so it is private like the other fields.
        /// </summary>
        string m_CompleteId;
        private string m_strName;
        private string m_strShortName;
        private List<string> m_lstFilePath;
        private List<string> m_strParentFolderNames;
        private List<FolderID> m_lstParentFolderIDs;
        private DateTime m_dtCreated;
        private DateTime m_dtModified;
        private DateTime m_dtLastAccess;
        /// <summary>
        /// Offsets and Sizes are separate lists, and nothing here keeps their counts equal.
        /// </summary>
        private List<long> m_lstOffsets;
        private List<long> m_lstSizes;
        private long m_lngSizeOnDisk;
        private long m_lngActualSize;
        private FileID m_objFileID;
        private bool m_blDeleted;
        private bool m_blDataResident;
        /// <summary>
        /// Both streams are typed object, so users must cast them back to the stream type a reader
        /// stored.
        /// </summary>
        private object m_objVMReaderStream;
        private object m_objReaderStream;
        private string m_strSavedFilePath;
        private string m_strFolderPath;
        private int m_attributes;
        #endregion

        #region properties
        public object ReaderStream
        {
            get { return m_objReaderStream; }
            set { m_objReaderStream = value; }
        }

        public string CompleteId
        {
            get { return m_CompleteId; }
            set { m_CompleteId = value; }
        }

        public object VMReaderStream
        {
            get { return m_objVMReaderStream; }
            set { m_objVMReaderStream = value; }
        }

        public string SavedFilePath
        {
            get { return m_strSavedFilePath; }
            set { m_strSavedFilePath = value; }
        }

        public string FolderPath
        {
            get { return m_strFolderPath; }
            set { m_strFolderPath = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public bool Deleted
        {
            get { return m_blDeleted; }
            set { m_blDeleted = value; }
        }

        public bool IsDataResident
        {
            get { return m_blDataResident; }
            set { m_blDataResident = value; }
        }

        public List<FolderID> ParentFolderIDs
        {
            get { return m_lstParentFolderIDs; }
            set { m_lstParentFolderIDs = value; }
        }

        public string ShortName
        {
            get { return m_strShortName; }
            set { m_strShortName = value; }
        }

        public List<string> FilePath
        {
            get { return m_lstFilePath; }
            set { m_lstFilePath = value; }
        }

        public List<string> ParentFolderNames
        {
            get { return m_strParentFolderNames; }
            set { m_strParentFolderNames = value; }
        }

        public DateTime Created
        {
            get { return m_dtCreated; }
            set { m_dtCreated = value; }
        }

        public DateTime Modified
        {
            get { return m_dtModified; }
            set { m_dtModified = value; }
        }

        public DateTime LastAccess
        {
            get { return m_dtLastAccess; }
            set { m_dtLastAccess = value; }
        }

        public List<long> Offsets
        {
            get { return m_lstOffsets; }
            set { m_lstOffsets = value; }
        }

        public List<long> Sizes
        {
            get { return m_lstSizes; }
            set { m_lstSizes = value; }
        }

        public long SizeOnDisk
        {
            get { return m_lngSizeOnDisk; }
            set { m_lngSizeOnDisk = value; }
        }

        public long ActualSize
        {
            get { return m_lngActualSize; }
            set { m_lngActualSize = value; }
        }

        public FileID FileID
        {
            get { return m_objFileID; }
            set { m_objFileID = value; }
        }

        public int Attributes
        {
            get { return m_attributes; }
            set { m_attributes = value; }
        }
        #endregion

        #region public functions
        /// <summary>
        /// FileID, FileID.ParentFolderID and its PartitionID must all be non-null, or the copy
        /// throws NullReferenceException partway through.
        /// </summary>
        public Object Clone()
        {
            SysFile objFile = new SysFile();
            objFile.ActualSize = this.ActualSize;
            objFile.Attributes = this.Attributes;
            objFile.CompleteId = this.CompleteId;
            objFile.Created = this.Created;
            objFile.Deleted = this.Deleted;
            // Only FileNodeNumber, FolderNodeNumber, PartitionIdOrOffset and ReaderId go into the
            // new ID objects, so changing the clone's IDs leaves the original's alone.
            objFile.FileID = new TORTEZA.FileSystemItems.FileID();
            objFile.FileID.FileNodeNumber = FileID.FileNodeNumber;
            objFile.FileID.ParentFolderID = new TORTEZA.FileSystemItems.FolderID();
            objFile.FileID.ParentFolderID.FolderNodeNumber = FileID.ParentFolderID.FolderNodeNumber;
            objFile.FileID.ParentFolderID.PartitionID = new TORTEZA.FileSystemItems.PartitionId();
            objFile.FileID.ParentFolderID.PartitionID.PartitionIdOrOffset = FileID.ParentFolderID.PartitionID.PartitionIdOrOffset;
            objFile.FileID.ParentFolderID.PartitionID.ReaderId = FileID.ParentFolderID.PartitionID.ReaderId;
            // FilePath, Offsets, Sizes, ParentFolderIDs and ParentFolderNames are assigned by
            // reference, so adding to a list on the clone also changes the original's list.
            objFile.FilePath = this.FilePath;

            objFile.FolderPath = this.FolderPath;
            objFile.IsDataResident = this.IsDataResident;
            objFile.LastAccess = this.LastAccess;
            objFile.Modified = this.Modified;
            objFile.Name = this.Name;
            objFile.Offsets = this.Offsets;
            objFile.ParentFolderIDs = this.ParentFolderIDs;
            objFile.ParentFolderNames = this.ParentFolderNames;
            // The clone and the original refer to the same stream objects.
            objFile.ReaderStream = this.ReaderStream;
            objFile.SavedFilePath = this.SavedFilePath;
            objFile.ShortName = this.ShortName;
            objFile.SizeOnDisk = this.SizeOnDisk;
            objFile.Sizes = this.Sizes;
            objFile.VMReaderStream = this.VMReaderStream;
            return objFile;
        }
        #endregion
    }
}
