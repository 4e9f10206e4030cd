/*
 * Shared setup for the tests. The assembly runs tests one at a time, so tests that share one main
 * window never touch it at once. MainFormCollection gives that window to every class marked with
 * the "MainForm" collection and disposes of it after the last test. Pdfs creates a fresh temporary
 * folder and one-page PDFs, optionally encrypted, and reports whether a PDF opens without
 * encryption.
 */
using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDF_Merge;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDF_Merge.Tests
{
    /// <summary>
    /// One main window, built as Program.Main builds it for the demo, shared by the screen tests.
    /// </summary>
    public class MainFormFixture : IDisposable
    {
        public MainForm Form = new MainForm("DEMO", "100");

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    /// <summary>
    /// This name must match the Collection attribute on the test classes, or they get no fixture.
    /// </summary>
    [CollectionDefinition("MainForm")]
    public class MainFormCollection : ICollectionFixture<MainFormFixture>
    {
    }

    static class Pdfs
    {
        public static string TempFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call gets a new, empty
            // folder.
            string l_strPath = Path.Combine(Path.GetTempPath(), "pdfunlock_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strPath);
            return l_strPath;
        }

        /// <summary>
        /// Writes a one-page PDF; with a user or owner password it is encrypted.
        /// </summary>
        public static string Make(string p_strPath, string p_strUserPw = null, string p_strOwnerPw = null)
        {
            // Creates any missing parent folders, such as Sub and Deep.
            Directory.CreateDirectory(Path.GetDirectoryName(p_strPath));
            byte[] l_bytPlain;
            using (MemoryStream l_objStream = new MemoryStream())
            {
                Document l_objDoc = new Document();
                PdfWriter.GetInstance(l_objDoc, l_objStream);
                l_objDoc.Open();
                // One paragraph of 3000 'x' characters gives the page its content.
                l_objDoc.Add(new Paragraph(new string('x', 3000)));
                l_objDoc.Close();
                // ToArray still works on a MemoryStream after it is closed.
                l_bytPlain = l_objStream.ToArray();
            }
            if (p_strUserPw == null && p_strOwnerPw == null)
            {
                File.WriteAllBytes(p_strPath, l_bytPlain);
            }
            else
            {
                using (FileStream l_objFile = File.Create(p_strPath))
                {
                    // true selects 128-bit encryption, and the only permission granted is
                    // printing.
                    PdfEncryptor.Encrypt(new PdfReader(l_bytPlain), l_objFile, true, p_strUserPw, p_strOwnerPw, PdfWriter.AllowPrinting);
                }
            }
            return p_strPath;
        }

        public static bool OpensWithoutPassword(string p_strPath)
        {
            PdfReader l_objReader = new PdfReader(p_strPath);
            // The flag is read before Close releases the reader.
            bool l_blnPlain = !l_objReader.IsEncrypted();
            l_objReader.Close();
            return l_blnPlain;
        }
    }
}
