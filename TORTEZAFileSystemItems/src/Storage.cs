using TORTEZA.FileSystemItems;

namespace TORTEZA.Storage
{
    public delegate void FileFound(SysFile p_objFile);
    public delegate void FolderFound(SysFolder p_objFolder);

    /// <summary>
    /// A reader of one storage: Scan raises eFolderFound for each folder, GetFolderFiles raises
    /// eFileFound for each file of the folder given.
    /// </summary>
    public interface IStorageReader
    {
        event FileFound eFileFound;
        event FolderFound eFolderFound;
        void Scan(FSReaderScanParams p_objScanParams);
        void GetFolderFiles(FolderID p_objFolderID);
    }

    public interface IStorageFactory
    {
        IStorageReader CreateInstance(StorageParams p_objStorageParams);
    }
}
