/*
 * Overwrites a PDF on disk with the contents of a byte buffer by going through a temporary file in
 * the same folder. A static constructor sets up the logger that the method uses when it fails.
 */
using System;
using System.IO;
using log4net;
using System.Windows.Forms;
using GalneVan.Tools;
using SysLocal = SYSLocalLibrary;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PDF_Merge
{
    class PDFITextSharp
    {
        private static ILog m_objLogFile;
        /// <summary>
        /// Builds the temp path, writes the buffer to it, deletes the source and moves the temp
        /// file onto the source name. For example, "C:\docs\a.pdf" goes through "C:\docs\temp.pdf".
        /// Any exception is logged and the method returns null.
        /// </summary>
        public string printSelectedPreviewBates(string PDFSource)
        {
            string FUNCTION_NAME = "printSelectedPreviewBates";

            byte[] pdf;
            string destination;

            try
            {
                pdf = new byte[0];
                string rootPath = Path.GetDirectoryName(PDFSource);
                rootPath += @"\temp.pdf";

                // FileMode.CreateNew throws if the file already exists, so any leftover temp.pdf
                // is removed first.
                if (File.Exists(rootPath))
                    File.Delete(rootPath);

                using (FileStream fs = new FileStream(rootPath, FileMode.CreateNew))
                {
                    fs.Write(pdf, 0, pdf.Length);
                }

                File.Delete(PDFSource);
                File.Move(rootPath, PDFSource);
                destination = rootPath;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
                destination = null;
            }

            return destination;
        }

        /// <summary>
        /// The static constructor runs before first use of the class, so the logger is assigned
        /// before any catch block needs it.
        /// </summary>
        static PDFITextSharp()
        {
            m_objLogFile = LogManager.GetLogger("PDFITextSharp");
        }
    }

}
