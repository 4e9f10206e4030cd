/*
 * Describes one partition for display and scanning: its file system type, sector and cluster
 * sizes, its position and space, the device it sits on, its boot sector bytes, letter and labels,
 * and its PartitionId. Each value is a plain settable field, and none is derived from another. A
 * caller who needs BytesPerCluster to equal BytesPerSectors times SectorsPerCluster must set all
 * three; for example 512 and 8 go with 4096. Offset and OffsetInSectors are likewise set
 * separately. The ReadOnly and Browsable attributes only change how a property grid shows these
 * properties; code can still set every one of them.
 */
#region using derective

using System;
using System.ComponentModel;

#endregion

namespace TORTEZA.FileSystemItems
{
    [SerializableAttribute()]
    public class PartitionInfo
    {
        #region private variables
        private string m_strPartitionLabel;
        private FileSystemType m_enmFileSystemType;
        private long m_lngTotalSpace;
        private long m_lngOffset;
        private long m_uiOffsetInSectors;
        private long m_lngBytesPerCluster;
        private long m_lngSectorsPerCluster;
        private long m_lngBytesPerSectors;
        private PartitionId m_objPartitionId;
        private string m_deviceID;
        private string m_deviceMediaType;
        private string m_deviceModel;
        /// <summary>
        /// Device size and free space are unsigned 64-bit, while TotalSpace is a signed long, so
        /// comparing them needs a cast.
        /// </summary>
        private UInt64 m_deviceSize;
        private UInt64 m_freeSpace;
        private byte[] m_bootSector;
        private string m_partitionLetter;
        #endregion

        #region properties
        [ReadOnly(true)]
        public string PartitionLabel
        {
            get { return m_strPartitionLabel; }
            set { m_strPartitionLabel = value; }
        }

        [ReadOnly(true)]
        public FileSystemType FileSystemType
        {
            get { return m_enmFileSystemType; }
            set { m_enmFileSystemType = value; }
        }

        [ReadOnly(true)]
        public long BytesPerSectors
        {
            get { return m_lngBytesPerSectors; }
            set { m_lngBytesPerSectors = value; }
        }

        [ReadOnly(true)]
        public long SectorsPerCluster
        {
            get { return m_lngSectorsPerCluster; }
            set { m_lngSectorsPerCluster = value; }
        }

        [ReadOnly(true)]
        public long BytesPerCluster
        {
            get { return m_lngBytesPerCluster; }
            set { m_lngBytesPerCluster = value; }
        }

        [ReadOnly(true)]
        public long TotalSpace
        {
            get { return m_lngTotalSpace; }
            set { m_lngTotalSpace = value; }
        }

        [ReadOnly(true)]
        public long OffsetInSectors
        {
            get { return m_uiOffsetInSectors; }
            set { m_uiOffsetInSectors = value; }
        }

        [ReadOnly(true)]
        public long Offset
        {
            get { return m_lngOffset; }
            set { m_lngOffset = value; }
        }

        /// <summary>
        /// Hidden from property grids; it stays null until a caller sets it.
        /// </summary>
        [Browsable(false)]
        public PartitionId PartitionID
        {
            get { return m_objPartitionId; }
            set { m_objPartitionId = value; }
        }

        [ReadOnly(true)]
        public String DeviceID
        {
            get { return m_deviceID; }
            set { m_deviceID = value; }
        }

        [ReadOnly(true)]
        public String DeviceMediaType
        {
            get { return m_deviceMediaType; }
            set { m_deviceMediaType = value; }
        }

        [ReadOnly(true)]
        public String DeviceModel
        {
            get { return m_deviceModel; }
            set { m_deviceModel = value; }
        }

        [ReadOnly(true)]
        public ulong DeviceSize
        {
            get { return m_deviceSize; }
            set { m_deviceSize = value; }
        }

        [ReadOnly(true)]
        public ulong FreeSpace
        {
            get { return m_freeSpace; }
            set { m_freeSpace = value; }
        }

        /// <summary>
        /// Hidden in grids as well as read-only there; the array reference is kept exactly as
        /// given.
        /// </summary>
        [ReadOnly(true), Browsable(false)]
        public byte[] BootSector
        {
            get { return m_bootSector; }
            set { m_bootSector = value; }
        }

        [ReadOnly(true)]
        public string PartitionLetter
        {
            get { return m_partitionLetter; }
            set { m_partitionLetter = value; }
        }

        /// <summary>
        /// Kept apart from PartitionLabel; nothing here copies one into the other.
        /// </summary>
        [ReadOnly(true)]
        public String PartitionLabelWMI { get; set; }
        #endregion
    }
}
