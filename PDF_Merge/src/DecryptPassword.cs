/*
 * A small modal form asks for the password of one PDF named in its labels and reports the outcome
 * through shared state rather than a return value. The constructor builds the controls and binds
 * the form's shortcut table to a resource manager's dictionary, which ProcessCmdKey then checks
 * for each command key. Ok closes the form only when the text box is non-empty; Skip raises
 * Common.skip, sets DialogResult to Cancel and hides the form.
 */
using log4net;
using GalneVan.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_Merge
{
    /// <summary>
    /// Modal prompt for one PDF's password. Ok requires non-empty text and closes the form; Skip
    /// sets Common.skip and only hides the form, so the caller reads the result from the flag and
    /// the txt_password field.
    /// </summary>
    public class DecryptPassword : System.Windows.Forms.Form
    {
        MergeProcess m_objMergeProcess = null;
        static log4net.ILog m_objLogFile;
        private string m_pdfpath = null;
        SYSLocalLibrary.ClassResourceManager m_objClassResourceManager = new SYSLocalLibrary.ClassResourceManager();
        /// <summary>
        /// Set in the constructor to the same dictionary object the resource manager owns, so
        /// entries added through either reference are the ones ProcessCmdKey sees. It stays null if
        /// InitializeComponent throws first.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> m_dictShortcutKeys = null;

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        public GalneVan.Tools.SysButton.SysButton btn_skip;
        /// <summary>
        /// Public, so code outside the form can read the typed text after the dialog ends; input is
        /// masked with '*'.
        /// </summary>
        public GalneVan.Tools.SysTextBox.SysTextBox txt_password;
        private GalneVan.Tools.SysLabel.SysLabel lbl_Password;
        public GalneVan.Tools.SysLabel.SysLabel lbl_pdfName;
        private GalneVan.Tools.SysButton.SysButton btn_ok;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel2;
        private GalneVan.Tools.SysLabel.SysLabel lbl_name;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel3;

        public DecryptPassword()
        {
            string MethodName = "DecryptPassword";
            try
            {
                m_objLogFile = log4net.LogManager.GetLogger("DecryptPassword");
                InitializeComponent();
                m_dictShortcutKeys = m_objClassResourceManager.m_dictShortcutKeys;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + MethodName + ex);
            }
        }
        /// <summary>
        /// Always returns false, so keys are never consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            string MethodName = "ProcessCmdKey";
            bool retunVal = false;
            try
            {
                // Keys values carry modifier flags, so Ctrl+S is looked up as (int)(Keys.Control |
                // Keys.S), a different key from plain S.
                if (m_dictShortcutKeys.ContainsKey((int)keyData))
                {
                    string ControlValue;
                    m_dictShortcutKeys.TryGetValue((int)keyData, out ControlValue);
                }
                
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + MethodName + ex);
            }
            return retunVal;
        }
        private void btn_skip_Click(object sender, EventArgs e)
        {
            string MethodName = "btn_skip_Click";
            try
            {
                // This class only ever sets the flag to true and never clears it.
                Common.skip = true;
                // Ends the modal loop, so that ShowDialog enables the other forms again.
                this.DialogResult = DialogResult.Cancel;
                // Hides instead of closing so the form and its controls remain usable by the
                // caller after Skip.
                this.Visible=false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + MethodName + ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string MethodName = "btn_ok_Click";
            try
            {
                // An empty password is refused with an alert and the dialog stays open; any
                // non-empty text is accepted unchecked.
                if (this.txt_password.Text == "")
                {
                    string msg = "Please Enter Password.";
                    GalneVan.Tools.SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, msg, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Information);
                }
                else
                {
                    // Common.skip is left untouched here, which lets a caller tell Ok from Skip.
                    Close();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + MethodName + ex);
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

        /// <summary>
        /// The table splits the 126-pixel height 70/30. That gives the 88-pixel top panel with the
        /// labels and password box and the 38-pixel button strip below it (126 × 0.7 = 88.2,
        /// rounded to 88).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecryptPassword));
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.btn_ok = new GalneVan.Tools.SysButton.SysButton();
            this.btn_skip = new GalneVan.Tools.SysButton.SysButton();
            this.txt_password = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.lbl_Password = new GalneVan.Tools.SysLabel.SysLabel();
            this.lbl_pdfName = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel2 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanel3 = new GalneVan.Tools.SysPanel.SysPanel();
            this.lbl_name = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysPanel1.SuspendLayout();
            this.sysTableLayoutPanel1.SuspendLayout();
            this.sysPanel2.SuspendLayout();
            this.sysPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.sysTableLayoutPanel1);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.Size = new System.Drawing.Size(493, 126);
            this.sysPanel1.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_ok.Location = new System.Drawing.Point(128, 6);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(106, 26);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_skip
            // 
            this.btn_skip.BackColor = System.Drawing.Color.White;
            this.btn_skip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_skip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_skip.Location = new System.Drawing.Point(262, 6);
            this.btn_skip.Margin = new System.Windows.Forms.Padding(0);
            this.btn_skip.Name = "btn_skip";
            this.btn_skip.Size = new System.Drawing.Size(106, 26);
            this.btn_skip.TabIndex = 3;
            this.btn_skip.Text = "Skip";
            this.btn_skip.UseVisualStyleBackColor = false;
            this.btn_skip.Click += new System.EventHandler(this.btn_skip_Click);
            // 
            // txt_password
            // 
            this.txt_password.CueText = null;
            this.txt_password.Location = new System.Drawing.Point(262, 50);
            this.txt_password.Margin = new System.Windows.Forms.Padding(0);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(175, 20);
            this.txt_password.TabIndex = 2;
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Password.Location = new System.Drawing.Point(89, 51);
            this.lbl_Password.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Password.Movable = false;
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(107, 15);
            this.lbl_Password.TabIndex = 1;
            this.lbl_Password.Text = "Enter Password";
            // 
            // lbl_pdfName
            // 
            this.lbl_pdfName.AutoSize = true;
            this.lbl_pdfName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_pdfName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_pdfName.Location = new System.Drawing.Point(259, 19);
            this.lbl_pdfName.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_pdfName.Movable = false;
            this.lbl_pdfName.Name = "lbl_pdfName";
            this.lbl_pdfName.Size = new System.Drawing.Size(91, 13);
            this.lbl_pdfName.TabIndex = 0;
            this.lbl_pdfName.Text = "PDF File Name";
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 1;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel2, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel3, 0, 1);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 2;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.sysTableLayoutPanel1.Size = new System.Drawing.Size(493, 126);
            this.sysTableLayoutPanel1.TabIndex = 5;
            // 
            // sysPanel2
            // 
            this.sysPanel2.BackgroundImage = PDF_Merge.Properties.Resources.backimage;
            this.sysPanel2.Controls.Add(this.lbl_name);
            this.sysPanel2.Controls.Add(this.lbl_pdfName);
            this.sysPanel2.Controls.Add(this.lbl_Password);
            this.sysPanel2.Controls.Add(this.txt_password);
            this.sysPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel2.DoubleBuffer = false;
            this.sysPanel2.IsCurledEdge = false;
            this.sysPanel2.Location = new System.Drawing.Point(0, 0);
            this.sysPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel2.Movable = false;
            this.sysPanel2.Name = "sysPanel2";
            this.sysPanel2.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel2.Size = new System.Drawing.Size(493, 88);
            this.sysPanel2.TabIndex = 0;
            // 
            // sysPanel3
            // 
            this.sysPanel3.BackgroundImage = PDF_Merge.Properties.Resources.back;
            this.sysPanel3.Controls.Add(this.btn_skip);
            this.sysPanel3.Controls.Add(this.btn_ok);
            this.sysPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel3.DoubleBuffer = false;
            this.sysPanel3.IsCurledEdge = false;
            this.sysPanel3.Location = new System.Drawing.Point(0, 88);
            this.sysPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel3.Movable = false;
            this.sysPanel3.Name = "sysPanel3";
            this.sysPanel3.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel3.Size = new System.Drawing.Size(493, 38);
            this.sysPanel3.TabIndex = 1;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_name.Location = new System.Drawing.Point(89, 17);
            this.lbl_name.Movable = false;
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(104, 15);
            this.lbl_name.TabIndex = 3;
            this.lbl_name.Text = "PDF File Name";
            // 
            // DecryptPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 126);
            this.Controls.Add(this.sysPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecryptPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Decrypt Password";
            this.sysPanel1.ResumeLayout(false);
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysPanel2.ResumeLayout(false);
            this.sysPanel2.PerformLayout();
            this.sysPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
   
}
