/*
 * A partial class that stores and returns, by plain get and set, the FileSystemReaderParams it is
 * given; it creates none itself.
 */
namespace TORTEZA.FileSystemItems
{
    public partial class StorageParams
    {
        private FileSystemReaderParams m_objFileSystemReaderParams;
        public FileSystemReaderParams FileSystemReaderParams
        {
            get { return m_objFileSystemReaderParams; }
            set { m_objFileSystemReaderParams = value; }
        }
    }
}
