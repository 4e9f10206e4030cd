/*
 * Scans a source path with a storage reader and collects the files it reports into a public list.
 * GetObjectOfReader builds the reader from the factory, attaches the file and folder handlers, and
 * then starts the scan. When a folder is reported, the reader is asked for that folder's files.
 * Errors are logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using log4net;
using TORTEZA.Storage;
using PDFUnlocker;

using Sys_PDFReader;
using TORTEZA.FileSystemItems;
using iTextSharp.text.pdf;

namespace PDF_Merge
{
 internal class Model
 {
        private IStorageReader m_objIstorageReader;

        private static ILog m_objLogFile;

        /// <summary>
        /// Nothing here clears this list, so each further scan adds to the earlier results.
        /// </summary>
        public List<SysFile> m_lstFoundFiles = new List<SysFile>();

        public void GetObjectOfReader(string p_sourcePath)
        {
            string funcName = "GetObjectOfReader";
            try
            {
                // The logger is assigned first so that the catch below can log a failure from the
                // factory or the scan.
                m_objLogFile = LogManager.GetLogger("Model");

                StorageParams objStorageParams = new StorageParams();

                objStorageParams.FileSystemReaderParams = new FileSystemReaderParams();
                objStorageParams.FileSystemReaderParams.DriveFilePath = p_sourcePath;

                Sys_PDFReader.PDFReaderFactory objStorageFactory = new Sys_PDFReader.PDFReaderFactory();

             m_objIstorageReader = objStorageFactory.CreateInstance(objStorageParams);
                // The handlers are attached before Scan, so the events raised during the scan
                // reach this class.
                EventRegister();
                FSReaderScanParams objFSReaderScanParams = new FSReaderScanParams();
                objFSReaderScanParams.TmpStoragePath = p_sourcePath;
                m_objIstorageReader.Scan(objFSReaderScanParams);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + funcName + ex);
            }
        }
        public void EventRegister()
        {
            string funcName = "EventRegister";
            try
            {
                m_objIstorageReader.eFileFound += new FileFound(targetfile);
                m_objIstorageReader.eFolderFound += new FolderFound(targetfolder);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + funcName + ex);
            }

        }

        /// <summary>
        /// Keeps each found file in m_lstFoundFiles for the search dialog.
        /// </summary>
        public void targetfile(SysFile objsysfile)
        {
            m_lstFoundFiles.Add(objsysfile);
        }
        public void targetfolder(SysFolder objsysfolder)
        {
            m_objIstorageReader.GetFolderFiles(objsysfolder.FolderID);
        }

     }
}
