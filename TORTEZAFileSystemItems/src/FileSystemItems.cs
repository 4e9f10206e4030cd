/*
 * Declares the shared enums and the flag struct that describe scanned storage: item kinds, scan
 * options, the source image or device, partition type codes, NTFS attribute type codes, and the
 * attribute bits of NTFS and FAT entries. There is no logic here. Members carry explicit numbers,
 * so changing one changes the meaning of every stored or compared value.
 */
using System;

namespace TORTEZA.FileSystemItems
{
    [Serializable]
    public enum FileType
    {
        File = 0,
        Folder = 1
    }
    public enum ScanType
    {
        Quick = 0,Advance = 1
    }
    public enum SearchFilterType
    {
        None = 0,
        Created = 1,
        Modified = 2,
        LastAccess = 3
    }
    /// <summary>
    /// Holds one independent switch per file format, plus ALL. The struct sets none of them itself,
    /// so a default instance has every flag false.
    /// </summary>
    [Serializable]
    public struct SCAN_FILTER
    {
        public bool EDB;
        public bool EML;
        public bool EMLX;
        public bool MSG;
        public bool DBX;
        public bool NSF;
        public bool OLM;
        public bool BAT;
        public bool PST;
        public bool OST;
        public bool MBOX;
        public bool ALL;
        public bool OLK;
    }
    [Serializable]
    public enum SysFolderType
    {
        NormalFolder = 0,Partition = 1,
    }
    
    [Serializable]
    public enum SCAN_MODE
    {
        Object = 0,
        ObjectAndFile = 1,
    }
    public enum StorageType
    {
        E01 = 0,
        VMWARE = 1,
        HDD = 2,
        VHD = 3,
        PENDRIVE = 4

    }
    /// <summary>
    /// Type codes of NTFS MFT record attributes: 0x10 standard information, 0x20 attribute list,
    /// 0x30 file name, 0x80 data.
    /// </summary>
    public enum ATTRIBUTES
    {
        STANDARD_INFO = 0x10,
        ATTR_LIST = 0x20,
        FILE_NAME = 0x30,
        DATA = 0x80,
    }
    /// <summary>
    /// Most values follow the one-byte MBR partition type codes, such as 0x07 for NTFS and 0xEE for
    /// a GPT protective entry. exFAT is 0x100, above any byte value, so it never equals a code read
    /// from a single byte.
    /// </summary>
    public enum FileSystemType
    {
        None = 0x00,
        FAT12 = 0x01,
        FAT16 = 0x04,
        Extended = 0x05,
        BIGDOS_FAT16 = 0x06,
        NTFS = 0x07,
        exFAT = 0x100,
        FAT32 = 0x0B,
        FAT32_BIOS_INT_13h = 0x0C,
        BIGDOS_FAT16_BIOS_INT_13h = 0x0E,
        Extended_BIOS_INT_13h = 0x0F,
        EISA = 0x12,
        Dynamic = 0x42,
        Legacy_FT_FAT16 = 0x84,
        Legacy_FT_NTFS = 0x87,
        Legacy_FT_FAT32 = 0x8B,
        Legacy_FT_FAT32_BIOS_INT_13h = 0x8C,
        GPT_PROTECTIVE_MBR = 0xEE,
    }
    /// <summary>
    /// Each member is a separate bit, so several can be set at once and tested with a bitwise AND.
    /// Directory and IndexView sit in the high bits 0x10000000 and 0x20000000, clear of the low
    /// attribute word.
    /// </summary>
    public enum NTFSFilePermissionsEnum
    {
        ReadOnly = 0x0001,
        Hidden = 0x0002,
        System = 0x0004,
        Value0x08 = 0x0008,
        Value0x0010 = 0x0010,
        Archieve = 0x0020,
        Device = 0x0040,
        Normal = 0x0080,
        Temporary = 0x0100,
        SparseFile = 0x0200,
        ReparsePoint = 0x0400,
        Compressed = 0x0800,
        Offline = 0x1000,
        NotIndexed = 0x2000,
        Encrypted = 0x4000,
        Value0x8000 = 0x8000,
        Directory = 0x10000000,
        IndexView = 0x20000000
        
    }
    public enum FAT32FileAttributesEnum
    {
        ReadOnly = 0x01,
        Hidden = 0x02,
        System = 0x04,
        VolumeLabel = 0x08,
        Subdirectory = 0x10,
        Archive = 0x20,
        Device = 0x40,
        Reserved = 0x80,
        /// <summary>
        /// 0xF is ReadOnly, Hidden, System and VolumeLabel together (1+2+4+8), the marker of a
        /// long-name entry. Test it by equality on the low four bits, since an AND with 0xF would
        /// also match a plain hidden or read-only entry.
        /// </summary>
        LongFileName = 0xF
    }
}
