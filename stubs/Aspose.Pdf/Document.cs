// Stand-in for Aspose.PDF's Document, which is not served here. It opens the file with
// iTextSharp.LGPLv2.Core's PdfReader, so a file with an open password or an unreadable file throws.
using System;
using iTextSharp.text.pdf;

namespace Aspose.Pdf
{
    public class Document : IDisposable
    {
        private PdfReader m_objReader;

        public Document(string p_strFilePath)
        {
            m_objReader = new PdfReader(p_strFilePath);
        }

        public void Dispose()
        {
            m_objReader.Close();
        }
    }
}
