/*
 * Exercises the PDF folder reader, the search filter and the adding of search results, each on a
 * fresh temporary folder tree that holds two PDFs and one text file. The reader test drives two
 * stages: Scan raises folder events, then GetFolderFiles raises file events for one folder at a
 * time. The search test loads the files through Model and filters them with SearchFiles into a
 * DataTable. All tests share one main window, so its file list is cleared before each test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PDF_Merge.GUI_Common;
using TORTEZA.FileSystemItems;
using TORTEZA.Storage;
using Xunit;

namespace PDF_Merge.Tests
{
    [Collection("MainForm")]
    public class SearchTests
    {
        /// <summary>
        /// Scan screen of the shared main window, whose grid the add test reads back.
        /// </summary>
        private readonly Scan_Presenter m_objScreen;
        /// <summary>
        /// Presenter inside that screen, used for searching and for adding files.
        /// </summary>
        private readonly ScanPresenter m_objPresenter;

        /// <summary>
        /// xUnit builds a new instance for every test, so the ClearAllFiles call runs once per test
        /// and removes files left in the shared window by earlier tests.
        /// </summary>
        public SearchTests(MainFormFixture p_objFixture)
        {
            m_objScreen = p_objFixture.Form.ScanPresenterObj;
            m_objPresenter = m_objScreen.m_objScanPresenter;
            m_objPresenter.ClearAllFiles();
        }

        /// <summary>
        /// Builds Report_A.pdf at the root and invoice.pdf two levels down, plus a text file in
        /// Sub, which has no PDF of its own. The text file only exists if Sub exists, and the Make
        /// call just before it creates Sub.
        /// </summary>
        private static string NestedFolder(out string p_strA, out string p_strB)
        {
            string l_strRoot = Pdfs.TempFolder();
            p_strA = Pdfs.Make(Path.Combine(l_strRoot, "Report_A.pdf"));
            p_strB = Pdfs.Make(Path.Combine(l_strRoot, "Sub", "Deep", "invoice.pdf"));
            File.WriteAllText(Path.Combine(l_strRoot, "Sub", "readme.txt"), "not a pdf");
            return l_strRoot;
        }

        [Fact]
        public void Reader_RaisesEachFolderOnceAndEachPdfOfIt()
        {
            string l_strA, l_strB;
            string l_strRoot = NestedFolder(out l_strA, out l_strB);
            StorageParams l_objParams = new StorageParams { FileSystemReaderParams = new FileSystemReaderParams { DriveFilePath = l_strRoot } };
            IStorageReader l_objReader = new Sys_PDFReader.PDFReaderFactory().CreateInstance(l_objParams);
            List<SysFolder> l_lstFolders = new List<SysFolder>();
            List<SysFile> l_lstFiles = new List<SysFile>();
            l_objReader.eFolderFound += l_objFolder => l_lstFolders.Add(l_objFolder);
            l_objReader.eFileFound += l_objFile => l_lstFiles.Add(l_objFile);

            // Scan is expected to raise only folder events; the empty file list checked next shows
            // that files are not reported yet.
            l_objReader.Scan(new FSReaderScanParams());
            // Sub is listed even though it holds no PDF. Each path is a prefix of the next one, so
            // sorting gives root, Sub, Deep.
            Assert.Equal(new[] { l_strRoot, Path.Combine(l_strRoot, "Sub"), Path.Combine(l_strRoot, "Sub", "Deep") }, l_lstFolders.Select(f => f.FolderPath).OrderBy(p => p));
            Assert.Empty(l_lstFiles);

            foreach (SysFolder l_objFolder in l_lstFolders)
            {
                // One call per folder. The call for Sub adds nothing because readme.txt is not a
                // PDF.
                l_objReader.GetFolderFiles(l_objFolder.FolderID);
            }
            Assert.Equal(new[] { l_strA, l_strB }, l_lstFiles.Select(f => f.FilePath[0]).OrderBy(p => p));
            SysFile l_objB = l_lstFiles.Single(f => f.Name == "invoice.pdf");
            Assert.Equal(new FileInfo(l_strB).Length, l_objB.ActualSize);
            // Links the file back to its folder by comparing the unique IDs of the file's parent
            // folder and of each folder.
            Assert.Equal(Path.Combine(l_strRoot, "Sub", "Deep"), l_lstFolders.Single(f => f.FolderID.GetUniqueFolderID() == l_objB.FileID.ParentFolderID.GetUniqueFolderID()).FolderPath);
        }

        [Fact]
        public void Search_ModelKeepsAllFiles_FiltersByNameAndDate()
        {
            string l_strA, l_strB;
            string l_strRoot = NestedFolder(out l_strA, out l_strB);
            // Dates invoice.pdf to midnight on 10 May 2020, while Report_A.pdf keeps today's write
            // time.
            File.SetLastWriteTime(l_strB, new DateTime(2020, 5, 10));
            Model l_objModel = new Model();
            l_objModel.GetObjectOfReader(l_strRoot);
            Assert.Equal(new[] { l_strA, l_strB }, l_objModel.m_lstFoundFiles.Select(f => f.FilePath[0]).OrderBy(p => p));

            using (SearchFiles l_objSearch = new SearchFiles(m_objPresenter))
            {
                // Lower-case "report" is expected to match Report_A.pdf, so the test expects a
                // case-insensitive name match.
                l_objSearch.m_objSearchParams.TextToSearch = "report";
                Assert.Equal(new[] { l_strA }, Paths(l_objSearch.GetSearchResult(l_objModel.m_lstFoundFiles)));

                l_objSearch.m_objSearchParams.TextToSearch = "";
                l_objSearch.m_objSearchParams.FilterType = SearchFilterType.Modified;
                // From is 18:00 and To is midnight of the same day. invoice.pdf at 00:00 lies
                // before From, so the expected result holds only if whole calendar days are
                // compared, not times of day.
                l_objSearch.m_objSearchParams.From = new DateTime(2020, 5, 10, 18, 0, 0);
                l_objSearch.m_objSearchParams.To = new DateTime(2020, 5, 10);
                Assert.Equal(new[] { l_strB }, Paths(l_objSearch.GetSearchResult(l_objModel.m_lstFoundFiles)));
            }
        }

        /// <summary>
        /// Picks the "File Path" column of each result row as a string.
        /// </summary>
        private static IEnumerable<string> Paths(DataTable p_dtResults)
        {
            return p_dtResults.Rows.Cast<DataRow>().Select(r => (string)r["File Path"]);
        }

        [Fact]
        public void AddSearchedFiles_AddsTickedRows_ReportsOnesAlreadyListed()
        {
            string l_strA, l_strB;
            NestedFolder(out l_strA, out l_strB);
            // Same shape as a result table: column 0 holds the tick and "File Path" holds the
            // path.
            DataTable l_dtResults = new DataTable();
            l_dtResults.Columns.Add("Select All", typeof(bool));
            l_dtResults.Columns.Add("File Path", typeof(string));
            l_dtResults.Rows.Add(true, l_strA);
            l_dtResults.Rows.Add(false, l_strB);

            // Only the ticked Report_A.pdf is added, and false means no ticked file was already
            // listed.
            Assert.False(m_objPresenter.AddSearchedFiles(l_dtResults));
            l_dtResults.Rows[1][0] = true;
            // Report_A.pdf is ticked again and is already in the list, so true is expected. The
            // grid check below shows it is not listed twice.
            Assert.True(m_objPresenter.AddSearchedFiles(l_dtResults));

            DataTable l_dtFiles = (DataTable)m_objScreen.gv_Files.DataSource;
            Assert.Equal(new[] { l_strA, l_strB }, l_dtFiles.Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }
    }
}
