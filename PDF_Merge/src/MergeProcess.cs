using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PDF_Merge
{
    /// <summary>
    /// Writes an unlocked copy of one PDF into the destination folder and returns its status:
    /// Common.Completed, Common.WrongPasswordFailed or Common.NotCompleted.
    /// </summary>
    class MergeProcess
    {
        private static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("MergeProcess");

        public string UnlockFile(string p_strFilePath, string p_strPassword, string p_strDestination)
        {
            string FUNCTION_NAME = "UnlockFile";
            PdfReader l_objReader = null;
            try
            {
                // Lets PdfStamper save a file opened with its open password only.
                PdfReader.AllowOpenWithFullPermissions = true;
                l_objReader = new PdfReader(p_strFilePath, DocWriter.GetIsoBytes(p_strPassword ?? string.Empty));

                string l_strTargetPath = GetTargetPath(p_strFilePath, p_strDestination);
                Directory.CreateDirectory(Path.GetDirectoryName(l_strTargetPath));
                using (FileStream l_objStream = new FileStream(l_strTargetPath, FileMode.Create))
                {
                    PdfStamper l_objStamper = new PdfStamper(l_objReader, l_objStream);
                    l_objStamper.Close();
                }
                return Common.Completed;
            }
            catch (BadPasswordException ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
                return Common.WrongPasswordFailed;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
                return Common.NotCompleted;
            }
            finally
            {
                if (l_objReader != null)
                {
                    l_objReader.Close();
                }
            }
        }

        /// <summary>
        /// A file added through a folder keeps its folder path below the destination; any other
        /// file goes to the destination's top.
        /// </summary>
        private string GetTargetPath(string p_strFilePath, string p_strDestination)
        {
            string l_strFolderPath;
            if (ScanPresenter.AddedFolderMap.TryGetValue(p_strFilePath, out l_strFolderPath))
            {
                return Path.Combine(p_strDestination, l_strFolderPath.TrimStart(Path.DirectorySeparatorChar));
            }
            return Path.Combine(p_strDestination, Path.GetFileName(p_strFilePath));
        }
    }
}
