using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GalneVan.Tools;

namespace PDF_Merge
{
    /// <summary>
    /// The unlock screen: writes an unlocked copy of each listed file and shows its status, with
    /// Stop, Save Report and Back.
    /// </summary>
    public class MergeProcessPresenter : UserControl
    {
        private static log4net.ILog m_objLogFile;
        private MainForm m_objMainForm;
        private MergeProcess m_objMergeProcess;
        internal DataTable m_dtStatus;

        private IContainer components = null;
        public DataGridView gv_Status;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysButton.SysButton btn_Stop;
        private GalneVan.Tools.SysButton.SysButton btn_SaveReport;
        private GalneVan.Tools.SysButton.SysButton btn_Back;

        public MergeProcessPresenter(MainForm p_objMainForm)
        {
            string FUNCTION_NAME = "MergeProcessPresenter";
            try
            {
                m_objLogFile = log4net.LogManager.GetLogger("MergeProcessPresenter");
                m_objMainForm = p_objMainForm;
                m_objMergeProcess = new MergeProcess();
                InitializeComponent();
                m_dtStatus = new DataTable();
                m_dtStatus.Columns.Add("File Name", typeof(string));
                m_dtStatus.Columns.Add("Status", typeof(string));
                gv_Status.DataSource = m_dtStatus;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        /// <summary>
        /// Runs over the listed files, then tells whether the run was stopped or ended.
        /// </summary>
        public void StartProcess(DataTable p_dtFiles, string p_strDestination)
        {
            string FUNCTION_NAME = "StartProcess";
            try
            {
                Common.stop = false;
                btn_Stop.Enabled = true;
                btn_SaveReport.Enabled = false;
                btn_Back.Enabled = false;
                ProcessFiles(p_dtFiles, p_strDestination);
                btn_Stop.Enabled = false;
                btn_SaveReport.Enabled = true;
                btn_Back.Enabled = true;
                SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, Common.stop ? Common.StopSuccess : Common.AttachmentExtract, Choice.OK, IconType.Information);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        /// <summary>
        /// Unlocks the files row by row. The row's password is tried first; when it is missing or
        /// wrong, the password dialog asks. Common.stop ends the run before the next file.
        /// </summary>
        internal void ProcessFiles(DataTable p_dtFiles, string p_strDestination)
        {
            m_dtStatus.Rows.Clear();
            foreach (DataRow l_objFileRow in p_dtFiles.Rows)
            {
                m_dtStatus.Rows.Add(l_objFileRow[0], string.Empty);
            }

            for (int l_intIndex = 0; l_intIndex < p_dtFiles.Rows.Count; l_intIndex++)
            {
                // Lets a click on Stop be handled between two files.
                Application.DoEvents();
                if (Common.stop)
                {
                    break;
                }

                string l_strFilePath = Convert.ToString(p_dtFiles.Rows[l_intIndex][0]);
                string l_strPassword = Convert.ToString(p_dtFiles.Rows[l_intIndex][3]);
                if (l_strPassword == "Enter Password")
                {
                    l_strPassword = string.Empty;
                }

                m_dtStatus.Rows[l_intIndex][1] = Common.Inprogress;
                gv_Status.Refresh();
                string l_strStatus = m_objMergeProcess.UnlockFile(l_strFilePath, l_strPassword, p_strDestination);
                if (l_strStatus == Common.WrongPasswordFailed)
                {
                    l_strStatus = AskPassword(l_strFilePath, p_strDestination);
                }
                m_dtStatus.Rows[l_intIndex][1] = l_strStatus;
            }
        }

        private string AskPassword(string p_strFilePath, string p_strDestination)
        {
            string l_strStatus = Common.NotCompleted;
            using (DecryptPassword l_objDecryptPassword = new DecryptPassword())
            {
                l_objDecryptPassword.lbl_pdfName.Text = Path.GetFileName(p_strFilePath);
                l_objDecryptPassword.ShowDialog(this);
                if (!Common.skip)
                {
                    l_strStatus = m_objMergeProcess.UnlockFile(p_strFilePath, l_objDecryptPassword.txt_password.Text, p_strDestination);
                }
            }
            Common.skip = false;
            return l_strStatus;
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Stop_Click";
            try
            {
                if (SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, Common.Stop, Choice.YESNO, IconType.Confirm) == DialogResult.Yes)
                {
                    Common.stop = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_SaveReport_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_SaveReport_Click";
            try
            {
                using (SaveFileDialog l_objDialog = new SaveFileDialog())
                {
                    l_objDialog.Filter = "CSV Files (*.csv)|*.csv";
                    if (l_objDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!ExportInCsv.CreateCSVfile(m_dtStatus, l_objDialog.FileName, false))
                            SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "The report could not be saved.", Choice.OK, IconType.Stop);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_Back_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Back_Click";
            try
            {
                Common.IsBack = true;
                this.Visible = false;
                m_objMainForm.ScanPresenterObj.Visible = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.gv_Status = new System.Windows.Forms.DataGridView();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.btn_Stop = new GalneVan.Tools.SysButton.SysButton();
            this.btn_SaveReport = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Back = new GalneVan.Tools.SysButton.SysButton();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Status)).BeginInit();
            this.sysTableLayoutPanel1.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 1;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.Controls.Add(this.gv_Status, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel1, 0, 1);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 2;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.sysTableLayoutPanel1.TabIndex = 0;
            // 
            // gv_Status
            // 
            this.gv_Status.AllowUserToAddRows = false;
            this.gv_Status.AllowUserToDeleteRows = false;
            this.gv_Status.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Status.BackgroundColor = System.Drawing.Color.White;
            this.gv_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Status.Name = "gv_Status";
            this.gv_Status.ReadOnly = true;
            this.gv_Status.RowHeadersVisible = false;
            this.gv_Status.TabIndex = 0;
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackgroundImage = PDF_Merge.Properties.Resources.back;
            this.sysPanel1.Controls.Add(this.btn_Stop);
            this.sysPanel1.Controls.Add(this.btn_SaveReport);
            this.sysPanel1.Controls.Add(this.btn_Back);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.TabIndex = 1;
            // 
            // btn_Stop
            // 
            Scan_Presenter.InitializeButton(this.btn_Stop, "btn_Stop", "Stop", 10, 0);
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_SaveReport
            // 
            Scan_Presenter.InitializeButton(this.btn_SaveReport, "btn_SaveReport", "Save Report", 130, 1);
            this.btn_SaveReport.Click += new System.EventHandler(this.btn_SaveReport_Click);
            // 
            // btn_Back
            // 
            Scan_Presenter.InitializeButton(this.btn_Back, "btn_Back", "Back", 820, 2);
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // MergeProcessPresenter
            // 
            this.Controls.Add(this.sysTableLayoutPanel1);
            this.Name = "MergeProcessPresenter";
            this.Size = new System.Drawing.Size(949, 556);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Status)).EndInit();
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
