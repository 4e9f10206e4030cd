using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools;
using PDF_Merge.GUI_Common;

namespace PDF_Merge
{
    /// <summary>
    /// The file list screen: its buttons add, search and remove PDF files through ScanPresenter,
    /// and Next hands the listed files to the unlock screen.
    /// </summary>
    public class Scan_Presenter : UserControl
    {
        private static log4net.ILog m_objLogFile;
        private MainForm m_objMainForm;
        internal ScanPresenter m_objScanPresenter;
        private DataTable m_dtFiles;
        public List<string> ProtectedFiles = new List<string>();

        private IContainer components = null;
        public DataGridView gv_Files;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysButton.SysButton btn_AddFiles;
        private GalneVan.Tools.SysButton.SysButton btn_AddFolder;
        private GalneVan.Tools.SysButton.SysButton btn_Search;
        private GalneVan.Tools.SysButton.SysButton btn_Remove;
        private GalneVan.Tools.SysButton.SysButton btn_RemoveAll;
        private GalneVan.Tools.SysButton.SysButton btn_Next;

        public Scan_Presenter(MainForm p_objMainForm)
        {
            string FUNCTION_NAME = "Scan_Presenter";
            try
            {
                m_objLogFile = log4net.LogManager.GetLogger("Scan_Presenter");
                m_objMainForm = p_objMainForm;
                InitializeComponent();
                m_objScanPresenter = new ScanPresenter(this);
                m_objScanPresenter.AddColumsInGridView();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        /// <summary>
        /// Keeps the file table for the unlock step.
        /// </summary>
        public void getDatatable(DataTable p_dtFiles)
        {
            m_dtFiles = p_dtFiles;
        }

        private void btn_AddFiles_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_AddFiles_Click";
            try
            {
                using (OpenFileDialog l_objDialog = new OpenFileDialog())
                {
                    l_objDialog.Filter = "PDF Files (*.pdf)|*.pdf";
                    l_objDialog.Multiselect = true;
                    if (l_objDialog.ShowDialog() != DialogResult.OK)
                        return;

                    ScanPresenter.FileLoadResult l_objResult = m_objScanPresenter.AddFilesToGrid(l_objDialog.FileNames);
                    m_objScanPresenter.ApplyFileLoadResult(l_objResult);
                    if (l_objResult.HasDuplicate)
                        SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "Some of the selected file(s) are already added.", Choice.OK, IconType.Information);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_AddFolder_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_AddFolder_Click";
            try
            {
                using (FolderBrowserDialog l_objDialog = new FolderBrowserDialog())
                {
                    if (l_objDialog.ShowDialog() != DialogResult.OK)
                        return;

                    ScanPresenter.FolderLoadResult l_objResult = m_objScanPresenter.DisplayFoldersGridView(l_objDialog.SelectedPath);
                    m_objScanPresenter.ApplyFolderLoadResult(l_objResult);
                    if (!l_objResult.FoundPdfFiles)
                        SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, Common.EmptyFolder, Choice.OK, IconType.Information);
                    else if (l_objResult.HasDuplicate)
                        SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "Some of the selected file(s) are already added.", Choice.OK, IconType.Information);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Search_Click";
            try
            {
                using (SearchFiles l_objSearch = new SearchFiles(m_objScanPresenter))
                {
                    l_objSearch.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Remove_Click";
            try
            {
                List<int> l_lstIndexes = new List<int>();
                foreach (DataGridViewRow l_objRow in gv_Files.SelectedRows)
                {
                    l_lstIndexes.Add(l_objRow.Index);
                }
                m_objScanPresenter.Remove_Selected_Files(l_lstIndexes);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_RemoveAll_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_RemoveAll_Click";
            try
            {
                m_objScanPresenter.ClearAllFiles();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Next_Click";
            try
            {
                gv_Files.EndEdit();
                if (m_dtFiles == null || m_dtFiles.Rows.Count == 0)
                {
                    SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "Please add PDF file(s) to unlock.", Choice.OK, IconType.Warning);
                    return;
                }

                using (FolderBrowserDialog l_objDialog = new FolderBrowserDialog())
                {
                    l_objDialog.Description = "Select the folder to save the unlocked PDF file(s)";
                    if (l_objDialog.ShowDialog() != DialogResult.OK)
                        return;

                    MergeProcessPresenter l_objMergeProcess = m_objMainForm.MergeProcessPresenterObj;
                    if (!this.Parent.Controls.Contains(l_objMergeProcess))
                    {
                        l_objMergeProcess.Dock = DockStyle.Fill;
                        this.Parent.Controls.Add(l_objMergeProcess);
                    }
                    this.Visible = false;
                    l_objMergeProcess.Visible = true;
                    l_objMergeProcess.StartProcess(m_dtFiles, l_objDialog.SelectedPath);
                }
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
            this.gv_Files = new System.Windows.Forms.DataGridView();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.btn_AddFiles = new GalneVan.Tools.SysButton.SysButton();
            this.btn_AddFolder = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Search = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Remove = new GalneVan.Tools.SysButton.SysButton();
            this.btn_RemoveAll = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Next = new GalneVan.Tools.SysButton.SysButton();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Files)).BeginInit();
            this.sysTableLayoutPanel1.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 1;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.Controls.Add(this.gv_Files, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel1, 0, 1);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 2;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.sysTableLayoutPanel1.TabIndex = 0;
            // 
            // gv_Files
            // 
            this.gv_Files.AllowUserToAddRows = false;
            this.gv_Files.AllowUserToDeleteRows = false;
            this.gv_Files.BackgroundColor = System.Drawing.Color.White;
            this.gv_Files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Files.Name = "gv_Files";
            this.gv_Files.RowHeadersVisible = false;
            this.gv_Files.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Files.TabIndex = 0;
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackgroundImage = PDF_Merge.Properties.Resources.back;
            this.sysPanel1.Controls.Add(this.btn_AddFiles);
            this.sysPanel1.Controls.Add(this.btn_AddFolder);
            this.sysPanel1.Controls.Add(this.btn_Search);
            this.sysPanel1.Controls.Add(this.btn_Remove);
            this.sysPanel1.Controls.Add(this.btn_RemoveAll);
            this.sysPanel1.Controls.Add(this.btn_Next);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.TabIndex = 1;
            // 
            // btn_AddFiles
            // 
            InitializeButton(this.btn_AddFiles, "btn_AddFiles", "Add File(s)", 10, 0);
            this.btn_AddFiles.Click += new System.EventHandler(this.btn_AddFiles_Click);
            // 
            // btn_AddFolder
            // 
            InitializeButton(this.btn_AddFolder, "btn_AddFolder", "Add Folder", 130, 1);
            this.btn_AddFolder.Click += new System.EventHandler(this.btn_AddFolder_Click);
            // 
            // btn_Search
            // 
            InitializeButton(this.btn_Search, "btn_Search", "Search", 250, 2);
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_Remove
            // 
            InitializeButton(this.btn_Remove, "btn_Remove", "Remove", 370, 3);
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // btn_RemoveAll
            // 
            InitializeButton(this.btn_RemoveAll, "btn_RemoveAll", "Remove All", 490, 4);
            this.btn_RemoveAll.Click += new System.EventHandler(this.btn_RemoveAll_Click);
            // 
            // btn_Next
            // 
            InitializeButton(this.btn_Next, "btn_Next", "Next", 820, 5);
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // Scan_Presenter
            // 
            this.Controls.Add(this.sysTableLayoutPanel1);
            this.Name = "Scan_Presenter";
            this.Size = new System.Drawing.Size(949, 556);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Files)).EndInit();
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives a bottom-row button the look of the password dialog's buttons.
        /// </summary>
        internal static void InitializeButton(GalneVan.Tools.SysButton.SysButton p_objButton, string p_strName, string p_strText, int p_intLeft, int p_intTabIndex)
        {
            p_objButton.BackColor = System.Drawing.Color.White;
            p_objButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            p_objButton.ForeColor = System.Drawing.Color.MidnightBlue;
            p_objButton.Location = new System.Drawing.Point(p_intLeft, 12);
            p_objButton.Name = p_strName;
            p_objButton.Size = new System.Drawing.Size(106, 26);
            p_objButton.TabIndex = p_intTabIndex;
            p_objButton.Text = p_strText;
            p_objButton.UseVisualStyleBackColor = false;
        }
    }
}
