/*
 * Groups the file to save, an event callers can wait on, and two paths.
 */
using System;
using System.Threading;

namespace TORTEZA.FileSystemItems
{
    public class SaveFileParam
    {
        public SysFile m_objFile;
        public ManualResetEvent m_objDone;
        public String m_strSavedFilePath;
        public String m_strTmpStoragePath;
    }
}
