/*
 * Drives MergeProcess and MergeProcessPresenter against real PDF files that the Pdfs helper writes
 * into temporary folders. The tests check the status each run reports and which unlocked copies
 * land in the destination. They share the main form through the MainForm collection fixture, so
 * the constructor clears its file list before each test. A test that sets Common.stop resets it in
 * a finally block. One test shows the form and clicks Skip in the password prompt from a timer,
 * and another checks the CSV export of a status table.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PDF_Merge.Tests
{
    /// <summary>
    /// Sharing the MainForm collection with ScanPresenterTests keeps xUnit from running the two
    /// classes in parallel against the same form.
    /// </summary>
    [Collection("MainForm")]
    public class MergeProcessTests
    {
        private readonly MainFormFixture m_objFixture;

        public MergeProcessTests(MainFormFixture p_objFixture)
        {
            m_objFixture = p_objFixture;
            // Clearing is needed because the grid and ScanPresenter's static collections keep
            // whatever earlier tests added.
            m_objFixture.Form.ScanPresenterObj.m_objScanPresenter.ClearAllFiles();
        }

        [Fact]
        public void UnlockFile_WritesOpenCopiesOrGivesStatus()
        {
            string l_strSource = Pdfs.TempFolder();
            string l_strDestination = Pdfs.TempFolder();
            MergeProcess l_objProcess = new MergeProcess();

            // An unprotected file with an empty password gives Completed and is written under its
            // own name in the destination.
            Assert.Equal(Common.Completed, l_objProcess.UnlockFile(Pdfs.Make(Path.Combine(l_strSource, "plain.pdf")), "", l_strDestination));
            Assert.True(Pdfs.OpensWithoutPassword(Path.Combine(l_strDestination, "plain.pdf")));

            string l_strLocked = Pdfs.Make(Path.Combine(l_strSource, "locked.pdf"), "open", "owner");
            // A wrong open password gives WrongPasswordFailed and writes nothing. The right one
            // gives Completed and an output that opens without any password.
            Assert.Equal(Common.WrongPasswordFailed, l_objProcess.UnlockFile(l_strLocked, "wrong", l_strDestination));
            Assert.False(File.Exists(Path.Combine(l_strDestination, "locked.pdf")));
            Assert.Equal(Common.Completed, l_objProcess.UnlockFile(l_strLocked, "open", l_strDestination));
            Assert.True(Pdfs.OpensWithoutPassword(Path.Combine(l_strDestination, "locked.pdf")));

            string l_strOwnerOnly = Pdfs.Make(Path.Combine(l_strSource, "owner.pdf"), null, "owner");
            // A file with only an owner password is unlocked with an empty password.
            Assert.Equal(Common.Completed, l_objProcess.UnlockFile(l_strOwnerOnly, "", l_strDestination));
            Assert.True(Pdfs.OpensWithoutPassword(Path.Combine(l_strDestination, "owner.pdf")));

            File.WriteAllText(Path.Combine(l_strSource, "broken.pdf"), "not a pdf");
            // Text that is not a PDF gives NotCompleted instead of throwing.
            Assert.Equal(Common.NotCompleted, l_objProcess.UnlockFile(Path.Combine(l_strSource, "broken.pdf"), "", l_strDestination));
        }

        [Fact]
        public void UnlockFile_KeepsTheFolderPathOfAFileAddedThroughAFolder()
        {
            string l_strFolder = Path.Combine(Pdfs.TempFolder(), "Top");
            string l_strFile = Pdfs.Make(Path.Combine(l_strFolder, "Sub", "c.pdf"));
            ScanPresenter l_objPresenter = m_objFixture.Form.ScanPresenterObj.m_objScanPresenter;
            // Adding the file through its folder records its folder-relative path. That makes the
            // output land under Top and Sub in the destination, not at its top level.
            l_objPresenter.ApplyFolderLoadResult(l_objPresenter.DisplayFoldersGridView(l_strFolder));
            string l_strDestination = Pdfs.TempFolder();

            Assert.Equal(Common.Completed, new MergeProcess().UnlockFile(l_strFile, "", l_strDestination));
            Assert.True(File.Exists(Path.Combine(l_strDestination, "Top", "Sub", "c.pdf")));
        }

        [Fact]
        public void Run_GivesEachRowItsStatus_StopEndsTheRun()
        {
            string l_strSource = Pdfs.TempFolder();
            string l_strPlain = Pdfs.Make(Path.Combine(l_strSource, "plain.pdf"));
            string l_strLocked = Pdfs.Make(Path.Combine(l_strSource, "locked.pdf"), "open", "owner");
            Scan_Presenter l_objScreen = m_objFixture.Form.ScanPresenterObj;
            l_objScreen.m_objScanPresenter.ApplyFileLoadResult(l_objScreen.m_objScanPresenter.AddFilesToGrid(new[] { l_strPlain, l_strLocked }));
            DataTable l_dtFiles = (DataTable)l_objScreen.gv_Files.DataSource;
            // Column 3 of the file grid holds the password for each row, and row 1 is the locked
            // file.
            l_dtFiles.Rows[1][3] = "open";
            MergeProcessPresenter l_objRun = m_objFixture.Form.MergeProcessPresenterObj;
            string l_strDestination = Pdfs.TempFolder();

            l_objRun.ProcessFiles(l_dtFiles, l_strDestination);

            // m_dtStatus keeps the input order, with the file path in column 0 and the status in
            // column 1.
            Assert.Equal(new[] { l_strPlain, l_strLocked }, l_objRun.m_dtStatus.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal(new[] { Common.Completed, Common.Completed }, l_objRun.m_dtStatus.Rows.Cast<DataRow>().Select(r => (string)r[1]));
            Assert.True(Pdfs.OpensWithoutPassword(Path.Combine(l_strDestination, "locked.pdf")));

            // With stop already set, the run gives no file a status, so every status stays empty.
            // The finally block resets the flag so later tests are not stopped.
            Common.stop = true;
            try
            {
                l_objRun.ProcessFiles(l_dtFiles, Pdfs.TempFolder());
            }
            finally
            {
                Common.stop = false;
            }
            Assert.Equal(new[] { "", "" }, l_objRun.m_dtStatus.Rows.Cast<DataRow>().Select(r => (string)r[1]));
        }

        [Fact]
        public void Run_SkipInThePasswordPrompt_LeavesTheFileNotCompletedAndTheMainFormEnabled()
        {
            string l_strLocked = Pdfs.Make(Path.Combine(Pdfs.TempFolder(), "locked.pdf"), "open", "owner");
            Scan_Presenter l_objScreen = m_objFixture.Form.ScanPresenterObj;
            l_objScreen.m_objScanPresenter.ApplyFileLoadResult(l_objScreen.m_objScanPresenter.AddFilesToGrid(new[] { l_strLocked }));
            MergeProcessPresenter l_objRun = m_objFixture.Form.MergeProcessPresenterObj;
            // The prompt appears while ProcessFiles runs, so a Windows Forms timer polls for a
            // visible DecryptPassword form and clicks Skip. The timer stops before clicking, so it
            // clicks only once.
            Timer l_objTimer = new Timer { Interval = 100 };
            l_objTimer.Tick += (sender, e) =>
            {
                DecryptPassword l_objPrompt = Application.OpenForms.OfType<DecryptPassword>().FirstOrDefault();
                if (l_objPrompt != null && l_objPrompt.Visible)
                {
                    l_objTimer.Stop();
                    l_objPrompt.btn_skip.PerformClick();
                }
            };
            // Showing the form lets the test check that it is enabled after the skipped prompt.
            // The finally block disposes the timer and hides the form for the tests that follow.
            m_objFixture.Form.Show();
            try
            {
                l_objTimer.Start();
                l_objRun.ProcessFiles((DataTable)l_objScreen.gv_Files.DataSource, Pdfs.TempFolder());

                // Skipping the prompt leaves the locked row NotCompleted.
                Assert.Equal(Common.NotCompleted, l_objRun.m_dtStatus.Rows[0][1]);
                Assert.True(m_objFixture.Form.Enabled);
            }
            finally
            {
                l_objTimer.Dispose();
                m_objFixture.Form.Hide();
            }
        }

        [Fact]
        public void ExportInCsv_WritesHeaderAndRowsWithCommasQuoted()
        {
            DataTable l_dtStatus = new DataTable();
            l_dtStatus.Columns.Add("File Name");
            l_dtStatus.Columns.Add("Status");
            // A value containing a comma must come out in double quotes, and a null status must
            // come out as an empty field after the comma.
            l_dtStatus.Rows.Add("/d/a,b.pdf", Common.Completed);
            l_dtStatus.Rows.Add("/d/c.pdf", null);
            string l_strPath = Path.Combine(Pdfs.TempFolder(), "report.csv");

            ExportInCsv.CreateCSVfile(l_dtStatus, l_strPath, false);

            // The first line written is the header of column names, followed by one line per row
            // in table order.
            Assert.Equal(new[] { "File Name,Status", "\"/d/a,b.pdf\",Completed", "/d/c.pdf," }, File.ReadAllLines(l_strPath));
        }
    }
}
