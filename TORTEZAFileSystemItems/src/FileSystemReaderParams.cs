/*
 * Holds what a reader needs to open a drive or image file and read one partition. It stores the
 * path, four unsigned values and two pointers for the open call, the reader's ID, and the
 * partition's name and PartitionInfo. It also keeps the boot sector bytes. Every value is stored
 * and returned exactly as given; nothing here checks or combines them.
 */
#region using derective

using System;

#endregion

namespace TORTEZA.FileSystemItems
{
    [SerializableAttribute()]
    public class FileSystemReaderParams
    {
        #region private variables
        private string m_strDriveFilePath;
        private UInt32 m_uintDesiredAccess;
        private UInt32 m_uintSharedMode;
        /// <summary>
        /// IntPtr fields start as IntPtr.Zero until a caller sets them.
        /// </summary>
        private IntPtr m_iptrSecurityAttributes;
        private UInt32 m_uintCreationDisposition;
        private UInt32 m_uintFlagsAndAttributes;
        private IntPtr m_iptrTemplateFile;
        /// <summary>
        /// Keeps the caller's array reference, so changes made through that array also show through
        /// BootSectorBlock.
        /// </summary>
        private byte[] m_btBootSectorBlock;
        private string m_strReaderID;
        private string m_strPartitionName;
        /// <summary>
        /// Holds a PartitionInfo reference that stays null until set.
        /// </summary>
        private PartitionInfo m_enmPartition;
        #endregion

        #region properties
        public string DriveFilePath
        {
            get { return m_strDriveFilePath; }
            set { m_strDriveFilePath = value; }
        }

        public string PartitionName
        {
            get { return m_strPartitionName; }
            set { m_strPartitionName = value; }
        }

        public String ReaderID
        {
            get { return m_strReaderID; }
            set { m_strReaderID = value; }
        }

        public UInt32 DesiredAccess
        {
            get { return m_uintDesiredAccess; }
            set { m_uintDesiredAccess = value; }
        }

        public PartitionInfo PartitionInfo
        {
            get { return m_enmPartition; }
            set { m_enmPartition = value; }
        }

        public UInt32 SharedMode
        {
            get { return m_uintSharedMode; }
            set { m_uintSharedMode = value; }
        }

        public IntPtr SecurityAttributes
        {
            get { return m_iptrSecurityAttributes; }
            set { m_iptrSecurityAttributes = value; }
        }

        public UInt32 CreationDisposition
        {
            get { return m_uintCreationDisposition; }
            set { m_uintCreationDisposition = value; }
        }

        public UInt32 FlagsAndAttributes
        {
            get { return m_uintFlagsAndAttributes; }
            set { m_uintFlagsAndAttributes = value; }
        }

        public IntPtr TemplateFile
        {
            get { return m_iptrTemplateFile; }
            set { m_iptrTemplateFile = value; }
        }

        public byte[] BootSectorBlock
        {
            get { return m_btBootSectorBlock; }
            set { m_btBootSectorBlock = value; }
        }
        #endregion
    }
}
