/*
 * Extends SysFile with the path, offsets and sizes of a companion file whose name ends in "stm".
 * The copy constructor takes most of an existing SysFile's fields and leaves the STM fields empty.
 * AddStmFileAttributes then fills those STM fields from a second SysFile. Every list is shared by
 * reference with the object it came from, so later changes to those lists show in both.
 */
#region using derective

using System;
using System.Collections.Generic;

#endregion

namespace TORTEZA.FileSystemItems
{
    [Serializable]
    public class EDBFile : SysFile
    {
        #region private members
        private string m_strSTMPath;
        private List<long> m_lngSTMOffsets;
        private List<long> m_lngSTMSizes;
        #endregion

        #region properties
        public String STMPath
        {
            get { return m_strSTMPath; }
            set { m_strSTMPath = value; }
        }
        public List<long> STMSizes
        {
            get { return m_lngSTMSizes; }
            set { m_lngSTMSizes = value; }
        }
        public List<long> STMOffsets
        {
            get { return m_lngSTMOffsets; }
            set { m_lngSTMOffsets = value; }
        }
        #endregion

        public EDBFile()
        {
            m_strSTMPath = String.Empty;
            this.Offsets = null;
            this.Sizes = null;
        }

        /// <summary>
        /// CompleteId, FolderPath, SavedFilePath, Attributes and both reader streams are not copied
        /// and stay at their defaults; a null argument throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public EDBFile(SysFile p_objFile)
        {
            this.ActualSize = p_objFile.ActualSize;
            this.Created = p_objFile.Created;
            this.Deleted = p_objFile.Deleted;
            this.FileID = p_objFile.FileID;
            this.FilePath = p_objFile.FilePath;
            this.IsDataResident = p_objFile.IsDataResident;
            this.LastAccess = p_objFile.LastAccess;
            this.Modified = p_objFile.Modified;
            this.Name = p_objFile.Name;
            this.Offsets = p_objFile.Offsets;
            this.ParentFolderIDs = p_objFile.ParentFolderIDs;
            this.ParentFolderNames = p_objFile.ParentFolderNames;
            this.ShortName = p_objFile.ShortName;
            this.SizeOnDisk = p_objFile.SizeOnDisk;
            this.Sizes = p_objFile.Sizes;
            this.STMPath = String.Empty;
            this.STMOffsets = null;
            this.STMSizes = null;
        }

        #region public functions
        public void AddStmFileAttributes(SysFile p_objFile)
        {
            // A null file is ignored and leaves the STM fields as they were.
            if (p_objFile == null)
                return;

            // The check ignores case, so "DATA.STM" passes; a null or empty name skips the check,
            // so such a file's offsets and sizes are still taken.
            if (!string.IsNullOrEmpty(p_objFile.Name) && !p_objFile.Name.ToLower().EndsWith("stm"))
                return;

            // Keeps the first path ending in "stm"; if none matches, STMPath keeps its earlier
            // value, and a null FilePath list makes the foreach throw.
            foreach (string path in p_objFile.FilePath)
            {
                if (!string.IsNullOrEmpty(path) && path.ToLower().EndsWith("stm"))
                {
                    this.STMPath = path;
                    break;
                }
            }
            // Runs even when no path matched, so offsets and sizes can be set while STMPath stays
            // empty.
            this.STMOffsets = p_objFile.Offsets;
            this.STMSizes = p_objFile.Sizes;
        }
        #endregion
    }
}
