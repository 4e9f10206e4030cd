/*
 * Adds to StorageParams two plain settable properties: an extraction path and a scan mode.
 */
namespace TORTEZA.FileSystemItems
{
    public partial class StorageParams
    {
        private string m_objExtraction_Path;
        public string Extraction_Path
        {
            get { return m_objExtraction_Path; }
            set { m_objExtraction_Path = value; }
        }
        public SCAN_MODE ScanMode { get; set; }
    }
}
