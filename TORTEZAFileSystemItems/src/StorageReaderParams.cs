/*
 * Holds a DLL path, a factory class name, an argument array, a StorageParams object and a scan
 * type for a storage reader. The class only stores these values and loads nothing itself.
 */
namespace TORTEZA.FileSystemItems
{
    public class StorageReaderParams
    {
        private string m_strDllPath;
        private string m_strFactoryClassName;
        /// <summary>
        /// Keeps the caller's array reference, so later changes to its elements show here too.
        /// </summary>
        private object[] m_objParameters;
        private StorageParams m_objStorageParams;
        private ScanType m_enmScanType;

        public string DllPath
        {
            get { return m_strDllPath; }
            set { m_strDllPath = value; }
        }

        public string FactoryClassName
        {
            get { return m_strFactoryClassName; }
            set { m_strFactoryClassName = value; }
        }

        public object[] Parameters
        {
            get { return m_objParameters; }
            set { m_objParameters = value; }
        }

        public StorageParams StorageParams
        {
            get { return m_objStorageParams; }
            set { m_objStorageParams = value; }
        }

        public ScanType ScanType
        {
            get { return m_enmScanType; }
            set { m_enmScanType = value; }
        }
    }
}
