using System;

namespace TORTEZA.FileSystemItems
{
    [Serializable]
    public class FileID
    {
        private long m_lngFileNodeNumber;
        private FolderID m_objParentFolderID;

        /// <summary>
        /// Used was define the file.
        /// This number is unique this file.
        /// In case of NTFS this will be index of MFT.
        /// In case of misc. file system such as MP3/EXIF can we some unique identifier.
        /// </summary>
        public long FileNodeNumber
        {
            get { return m_lngFileNodeNumber; }
            set { m_lngFileNodeNumber = value; }
        }

        /// <summary>
        /// Some file systems does not mantains the parent folder so in that case 
        /// this will be 0.
        /// </summary>
        public FolderID ParentFolderID
        {
            get { return m_objParentFolderID; }
            set { m_objParentFolderID = value; }
        }

        public string GetUniqueFileId()
        {
            return m_objParentFolderID.GetUniqueFolderID() + "_"
                + m_lngFileNodeNumber.ToString();
        }
    }
}
