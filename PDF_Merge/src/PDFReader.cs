using System;
using System.Collections.Generic;
using System.IO;
using TORTEZA.FileSystemItems;
using TORTEZA.Storage;

namespace PDFUnlocker
{
    /// <summary>
    /// Reads a folder tree: Scan raises eFolderFound for the folder given in StorageParams and for
    /// each of its subfolders; GetFolderFiles raises eFileFound for each PDF of one of them.
    /// </summary>
    public class PDFReader : IStorageReader
    {
        private const string READER_ID = "PDFReader";
        private static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("PDFReader");
        private string m_strRootPath;
        private Dictionary<string, string> m_dictFolderPaths;

        public event FileFound eFileFound;
        public event FolderFound eFolderFound;

        public PDFReader(StorageParams p_objStorageParams)
        {
            m_strRootPath = p_objStorageParams.FileSystemReaderParams.DriveFilePath;
            m_dictFolderPaths = new Dictionary<string, string>();
        }

        public void Scan(FSReaderScanParams p_objScanParams)
        {
            string FUNCTION_NAME = "Scan";
            Stack<string> l_stkFolders = new Stack<string>();
            l_stkFolders.Push(m_strRootPath);
            while (l_stkFolders.Count > 0)
            {
                try
                {
                    DirectoryInfo l_objDirectory = new DirectoryInfo(l_stkFolders.Pop());
                    SysFolder l_objFolder = new SysFolder();
                    l_objFolder.Name = l_objDirectory.Name;
                    l_objFolder.FolderPath = l_objDirectory.FullName;
                    l_objFolder.Created = l_objDirectory.CreationTime;
                    l_objFolder.Modified = l_objDirectory.LastWriteTime;
                    l_objFolder.LastAccess = l_objDirectory.LastAccessTime;
                    l_objFolder.FolderID = new FolderID(READER_ID, "0", m_dictFolderPaths.Count.ToString());
                    m_dictFolderPaths.Add(l_objFolder.FolderID.GetUniqueFolderID(), l_objDirectory.FullName);

                    if (eFolderFound != null)
                        eFolderFound(l_objFolder);

                    foreach (DirectoryInfo l_objSubFolder in l_objDirectory.GetDirectories())
                    {
                        l_stkFolders.Push(l_objSubFolder.FullName);
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
                }
            }
        }

        public void GetFolderFiles(FolderID p_objFolderID)
        {
            string FUNCTION_NAME = "GetFolderFiles";
            try
            {
                string l_strFolderPath;
                if (!m_dictFolderPaths.TryGetValue(p_objFolderID.GetUniqueFolderID(), out l_strFolderPath))
                    return;

                long l_lngFileNode = 0;
                foreach (FileInfo l_objFileInfo in new DirectoryInfo(l_strFolderPath).GetFiles("*.pdf"))
                {
                    SysFile l_objFile = new SysFile();
                    l_objFile.Name = l_objFileInfo.Name;
                    l_objFile.FilePath = new List<string> { l_objFileInfo.FullName };
                    l_objFile.FolderPath = l_strFolderPath;
                    l_objFile.ActualSize = l_objFileInfo.Length;
                    l_objFile.Created = l_objFileInfo.CreationTime;
                    l_objFile.Modified = l_objFileInfo.LastWriteTime;
                    l_objFile.LastAccess = l_objFileInfo.LastAccessTime;
                    l_objFile.FileID = new FileID();
                    l_objFile.FileID.FileNodeNumber = l_lngFileNode++;
                    l_objFile.FileID.ParentFolderID = p_objFolderID;

                    if (eFileFound != null)
                        eFileFound(l_objFile);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }
    }
}

namespace Sys_PDFReader
{
    public class PDFReaderFactory : IStorageFactory
    {
        public IStorageReader CreateInstance(StorageParams p_objStorageParams)
        {
            return new PDFUnlocker.PDFReader(p_objStorageParams);
        }
    }
}
