/*
 * A modal search form copies a folder, a name fragment, a date field and a date range into
 * m_objSearchParams. It then has a Model list the files under the folder and filters them into a
 * two-column DataTable bound to the grid. Add hands the whole table, with the user's ticks, to the
 * ScanPresenter given at construction and then closes the form. A search must run before Add,
 * since only a search fills m_dtResults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalneVan.Tools;
using TORTEZA.FileSystemItems;

namespace PDF_Merge.GUI_Common
{
    /// <summary>
    /// Searches a folder tree for PDF files by name and date and adds the ticked results to the
    /// file list.
    /// </summary>
    class SearchFiles : Form
    {
        private static log4net.ILog m_objLogFile;
        private ScanPresenter m_objScanPresenter;
        /// <summary>
        /// Holds the criteria of the last search; GetSearchResult reads it, so it must be filled
        /// before that call.
        /// </summary>
        internal SearchReaderParams m_objSearchParams;
        private DataTable m_dtResults;

        private IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel2;
        private GalneVan.Tools.SysLabel.SysLabel lbl_Folder;
        private GalneVan.Tools.SysLabel.SysLabel lbl_Name;
        private GalneVan.Tools.SysLabel.SysLabel lbl_Filter;
        private GalneVan.Tools.SysLabel.SysLabel lbl_From;
        private GalneVan.Tools.SysLabel.SysLabel lbl_To;
        private GalneVan.Tools.SysTextBox.SysTextBox txt_Folder;
        private GalneVan.Tools.SysTextBox.SysTextBox txt_Name;
        private System.Windows.Forms.ComboBox cmb_Filter;
        private System.Windows.Forms.DateTimePicker dtp_From;
        private System.Windows.Forms.DateTimePicker dtp_To;
        private GalneVan.Tools.SysButton.SysButton btn_Browse;
        private GalneVan.Tools.SysButton.SysButton btn_Search;
        private GalneVan.Tools.SysButton.SysButton btn_Add;
        private GalneVan.Tools.SysButton.SysButton btn_Cancel;
        private System.Windows.Forms.DataGridView gv_Results;

        internal SearchFiles(ScanPresenter p_objScanPresenter)
        {
            string FUNCTION_NAME = "SearchFiles";
            try
            {
                m_objLogFile = log4net.LogManager.GetLogger("SearchFiles");
                m_objScanPresenter = p_objScanPresenter;
                m_objSearchParams = new SearchReaderParams();
                InitializeComponent();
                // The items are added after InitializeComponent has created the combo box, and
                // their order sets the indexes that btn_Search_Click casts to SearchFilterType.
                cmb_Filter.Items.AddRange(new object[] { SearchFilterItems.None, SearchFilterItems.Created, SearchFilterItems.Modified, SearchFilterItems.LastAccess });
                cmb_Filter.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        /// <summary>
        /// The found files whose name holds the text (ignoring case) and, unless the filter is
        /// None, whose chosen date lies between From and To, as rows of "Select All" and "File Path".
        /// </summary>
        internal DataTable GetSearchResult(List<SysFile> p_lstFiles)
        {
            DataTable l_dtResults = new DataTable();
            l_dtResults.Columns.Add("Select All", typeof(bool));
            l_dtResults.Columns.Add("File Path", typeof(string));
            foreach (SysFile l_objFile in p_lstFiles)
            {
                // An empty search text lets every name through. Otherwise the name must contain
                // the text, so "inv" matches "Invoice_03.pdf" but not "bill.pdf".
                if (!string.IsNullOrEmpty(m_objSearchParams.TextToSearch) && l_objFile.Name.IndexOf(m_objSearchParams.TextToSearch, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;

                // Created is the default and also serves the Created and None filters; None skips
                // the range check below anyway.
                DateTime l_dtValue = l_objFile.Created;
                if (m_objSearchParams.FilterType == SearchFilterType.Modified)
                    l_dtValue = l_objFile.Modified;
                else if (m_objSearchParams.FilterType == SearchFilterType.LastAccess)
                    l_dtValue = l_objFile.LastAccess;

                // Only calendar dates are compared, so both ends are inclusive whole days. With
                // From on day 3 at 15:00 and To on day 5 at 09:00, a file modified on day 5 at
                // 18:00 still passes.
                if (m_objSearchParams.FilterType != SearchFilterType.None && (l_dtValue.Date < m_objSearchParams.From.Date || l_dtValue.Date > m_objSearchParams.To.Date))
                    continue;

                // New rows start unticked, and only the first FilePath entry is stored.
                l_dtResults.Rows.Add(false, l_objFile.FilePath[0]);
            }
            return l_dtResults;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Browse_Click";
            try
            {
                using (FolderBrowserDialog l_objDialog = new FolderBrowserDialog())
                {
                    if (l_objDialog.ShowDialog() == DialogResult.OK)
                        txt_Folder.Text = l_objDialog.SelectedPath;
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
                if (string.IsNullOrEmpty(txt_Folder.Text.Trim()))
                {
                    SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "Please select the folder to search.", Choice.OK, IconType.Warning);
                    return;
                }

                // The criteria must be stored before GetSearchResult runs, because it reads them
                // from m_objSearchParams rather than from the controls.
                m_objSearchParams.FoldersToSearch = new List<object> { txt_Folder.Text };
                m_objSearchParams.TextToSearch = txt_Name.Text;
                // This cast relies on SearchFilterType being numbered in the combo order None,
                // Created, Modified, LastAccess.
                m_objSearchParams.FilterType = (SearchFilterType)cmb_Filter.SelectedIndex;
                m_objSearchParams.From = dtp_From.Value;
                m_objSearchParams.To = dtp_To.Value;

                Model l_objModel = new Model();
                l_objModel.GetObjectOfReader(txt_Folder.Text);
                // The file list is read from the model's m_lstFoundFiles after GetObjectOfReader
                // has been given the folder.
                m_dtResults = GetSearchResult(l_objModel.m_lstFoundFiles);
                gv_Results.DataSource = m_dtResults;
                // Column 1 is File Path, so only the Select All checkbox column stays editable.
                gv_Results.Columns[1].ReadOnly = true;
                if (m_dtResults.Rows.Count == 0)
                    SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "No PDF file matches the search.", Choice.OK, IconType.Information);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            string FUNCTION_NAME = "btn_Add_Click";
            try
            {
                // Commits any checkbox edit still in progress, so the last click reaches
                // m_dtResults before the table is handed over.
                gv_Results.EndEdit();
                // A true result brings up a note about files already listed. The form closes
                // either way unless an exception is thrown first.
                if (m_objScanPresenter.AddSearchedFiles(m_dtResults))
                    SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "Some of the selected file(s) are already listed.", Choice.OK, IconType.Information);
                Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking runs in reverse order of adding. The two panels added after the grid therefore
        /// take the top 110 and bottom 50 pixels first, and the grid fills the 290 pixels left of
        /// the 450-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanel2 = new GalneVan.Tools.SysPanel.SysPanel();
            this.lbl_Folder = new GalneVan.Tools.SysLabel.SysLabel();
            this.lbl_Name = new GalneVan.Tools.SysLabel.SysLabel();
            this.lbl_Filter = new GalneVan.Tools.SysLabel.SysLabel();
            this.lbl_From = new GalneVan.Tools.SysLabel.SysLabel();
            this.lbl_To = new GalneVan.Tools.SysLabel.SysLabel();
            this.txt_Folder = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.txt_Name = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.cmb_Filter = new System.Windows.Forms.ComboBox();
            this.dtp_From = new System.Windows.Forms.DateTimePicker();
            this.dtp_To = new System.Windows.Forms.DateTimePicker();
            this.btn_Browse = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Search = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Add = new GalneVan.Tools.SysButton.SysButton();
            this.btn_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.gv_Results = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Results)).BeginInit();
            this.sysPanel1.SuspendLayout();
            this.sysPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackgroundImage = PDF_Merge.Properties.Resources.backimage;
            this.sysPanel1.Controls.Add(this.lbl_Folder);
            this.sysPanel1.Controls.Add(this.txt_Folder);
            this.sysPanel1.Controls.Add(this.btn_Browse);
            this.sysPanel1.Controls.Add(this.lbl_Name);
            this.sysPanel1.Controls.Add(this.txt_Name);
            this.sysPanel1.Controls.Add(this.lbl_Filter);
            this.sysPanel1.Controls.Add(this.cmb_Filter);
            this.sysPanel1.Controls.Add(this.lbl_From);
            this.sysPanel1.Controls.Add(this.dtp_From);
            this.sysPanel1.Controls.Add(this.lbl_To);
            this.sysPanel1.Controls.Add(this.dtp_To);
            this.sysPanel1.Controls.Add(this.btn_Search);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.Size = new System.Drawing.Size(700, 110);
            this.sysPanel1.TabIndex = 0;
            // 
            // lbl_Folder
            // 
            this.lbl_Folder.AutoSize = true;
            this.lbl_Folder.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Folder.Location = new System.Drawing.Point(12, 15);
            this.lbl_Folder.Movable = false;
            this.lbl_Folder.Name = "lbl_Folder";
            this.lbl_Folder.Text = "Folder";
            // 
            // txt_Folder
            // 
            this.txt_Folder.CueText = null;
            this.txt_Folder.Location = new System.Drawing.Point(100, 12);
            this.txt_Folder.Name = "txt_Folder";
            this.txt_Folder.Size = new System.Drawing.Size(460, 20);
            this.txt_Folder.TabIndex = 0;
            // 
            // btn_Browse
            // 
            Scan_Presenter.InitializeButton(this.btn_Browse, "btn_Browse", "Browse", 575, 1);
            this.btn_Browse.Location = new System.Drawing.Point(575, 9);
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Name.Location = new System.Drawing.Point(12, 45);
            this.lbl_Name.Movable = false;
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Text = "File Name";
            // 
            // txt_Name
            // 
            this.txt_Name.CueText = null;
            this.txt_Name.Location = new System.Drawing.Point(100, 42);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(460, 20);
            this.txt_Name.TabIndex = 2;
            // 
            // lbl_Filter
            // 
            this.lbl_Filter.AutoSize = true;
            this.lbl_Filter.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Filter.Location = new System.Drawing.Point(12, 78);
            this.lbl_Filter.Movable = false;
            this.lbl_Filter.Name = "lbl_Filter";
            this.lbl_Filter.Text = "Date Filter";
            // 
            // cmb_Filter
            // 
            this.cmb_Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Filter.Location = new System.Drawing.Point(100, 75);
            this.cmb_Filter.Name = "cmb_Filter";
            this.cmb_Filter.Size = new System.Drawing.Size(110, 21);
            this.cmb_Filter.TabIndex = 3;
            // 
            // lbl_From
            // 
            this.lbl_From.AutoSize = true;
            this.lbl_From.BackColor = System.Drawing.Color.Transparent;
            this.lbl_From.Location = new System.Drawing.Point(220, 78);
            this.lbl_From.Movable = false;
            this.lbl_From.Name = "lbl_From";
            this.lbl_From.Text = "From";
            // 
            // dtp_From
            // 
            this.dtp_From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_From.Location = new System.Drawing.Point(260, 75);
            this.dtp_From.Name = "dtp_From";
            this.dtp_From.Size = new System.Drawing.Size(110, 20);
            this.dtp_From.TabIndex = 4;
            // 
            // lbl_To
            // 
            this.lbl_To.AutoSize = true;
            this.lbl_To.BackColor = System.Drawing.Color.Transparent;
            this.lbl_To.Location = new System.Drawing.Point(380, 78);
            this.lbl_To.Movable = false;
            this.lbl_To.Name = "lbl_To";
            this.lbl_To.Text = "To";
            // 
            // dtp_To
            // 
            this.dtp_To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_To.Location = new System.Drawing.Point(410, 75);
            this.dtp_To.Name = "dtp_To";
            this.dtp_To.Size = new System.Drawing.Size(110, 20);
            this.dtp_To.TabIndex = 5;
            // 
            // btn_Search
            // 
            Scan_Presenter.InitializeButton(this.btn_Search, "btn_Search", "Search", 575, 6);
            this.btn_Search.Location = new System.Drawing.Point(575, 72);
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // gv_Results
            // 
            this.gv_Results.AllowUserToAddRows = false;
            this.gv_Results.AllowUserToDeleteRows = false;
            this.gv_Results.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Results.BackgroundColor = System.Drawing.Color.White;
            this.gv_Results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Results.Name = "gv_Results";
            this.gv_Results.RowHeadersVisible = false;
            this.gv_Results.TabIndex = 7;
            // 
            // sysPanel2
            // 
            this.sysPanel2.BackgroundImage = PDF_Merge.Properties.Resources.back;
            this.sysPanel2.Controls.Add(this.btn_Add);
            this.sysPanel2.Controls.Add(this.btn_Cancel);
            this.sysPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sysPanel2.DoubleBuffer = false;
            this.sysPanel2.IsCurledEdge = false;
            this.sysPanel2.Movable = false;
            this.sysPanel2.Name = "sysPanel2";
            this.sysPanel2.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel2.Size = new System.Drawing.Size(700, 50);
            this.sysPanel2.TabIndex = 8;
            // 
            // btn_Add
            // 
            Scan_Presenter.InitializeButton(this.btn_Add, "btn_Add", "Add", 455, 0);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Cancel
            // 
            Scan_Presenter.InitializeButton(this.btn_Cancel, "btn_Cancel", "Cancel", 575, 1);
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // SearchFiles
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.gv_Results);
            this.Controls.Add(this.sysPanel2);
            this.Controls.Add(this.sysPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search PDF Files";
            ((System.ComponentModel.ISupportInitialize)(this.gv_Results)).EndInit();
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.sysPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
