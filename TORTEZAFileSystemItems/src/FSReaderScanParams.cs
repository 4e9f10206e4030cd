/*
 * Bundles the settings for one scan: how it filters and reads, where temporary output goes, which
 * readers take part, which partition is scanned, and whether only part of it is read. ScanRange
 * gives bounds for that partial scan. ReaderDetails describes one reader, with its name, the
 * extension and FileType it handles and three flags. Both helper classes are serializable and
 * expose public fields with no checks.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.FileSystemItems
{
    public class FSReaderScanParams
    {
        private SCAN_FILTER m_stScanFilter;
        private ScanType m_enmScanType;
        private string m_strTmpStoragePath;
        private SCAN_MODE m_enmMode;
        private List<ReaderDetails> m_lstReaderDetails;
        private List<String> m_ScanFilterList;
        private PartitionInfo m_currentPartitionInfoToScan;
        private bool m_isDeletedPartitionScan;
        private bool m_isSelectivePortionToScan;
        private ScanRange m_ScanRange;

        public SCAN_FILTER ScanFilter
        {
            get { return m_stScanFilter; }
            set { m_stScanFilter = value; }
        }

        public SCAN_MODE ScanMode
        {
            get { return m_enmMode; }
            set { m_enmMode = value; }
        }

        public String TmpStoragePath
        {
            get { return m_strTmpStoragePath; }
            set { m_strTmpStoragePath = value; }
        }

        public ScanType ScanType
        {
            get { return m_enmScanType; }
            set { m_enmScanType = value; }
        }

        public List<ReaderDetails> ReaderDetails
        {
            get { return m_lstReaderDetails; }
            set { m_lstReaderDetails = value; }
        }
        public List<string> SCAN_FILTER_LIST
        {
            get { return m_ScanFilterList; }
            set { m_ScanFilterList = value; }
        }

        public PartitionInfo CurrentPartitionInfoToScan
        {
            get { return m_currentPartitionInfoToScan; }
            set { m_currentPartitionInfoToScan = value; }
        }

        public Boolean isDeletedPartitionScan
        {
            get { return m_isDeletedPartitionScan; }
            set { m_isDeletedPartitionScan = value; }
        }

        public Boolean isSelectivePortionToScan
        {
            get { return m_isSelectivePortionToScan; }
            set { m_isSelectivePortionToScan = value; }
        }

        public ScanRange ScanRange
        {
            get { return m_ScanRange; }
            set { m_ScanRange = value; }
        }
        public FSReaderScanParams()
        {
            // Only the filter list is created here; ReaderDetails, ScanRange, TmpStoragePath and
            // CurrentPartitionInfoToScan stay null until a caller sets them.
            m_ScanFilterList = new List<string>();
        }

    }
    #region Added For Selective Data Scan
    [Serializable]
    public class ScanRange
    {
        public int From;
        public int To;
        /// <summary>
        /// A new range runs from 0 to 100; the fields are public ints with no checks, so a caller
        /// can set From above To or either outside that span.
        /// </summary>
        public ScanRange()
        {
            From = 0;
            To = 100;
        }
    }
    [Serializable]
    public class ReaderDetails
    {
        public string strReaderName;
        public string strFileExtension;
        public FileType Ftype;
        public bool _bool_Scan_Active;
        public bool _bool_Scan_Supported;
        public bool _bool_Folder_Entries_multiple;
    }
    #endregion
}
