/*
 * Validates the licence type and activation code passed to the constructor, then builds the main
 * window. A failed check closes the form before any controls are created. A passing check sets the
 * demo flags, shows a blocking splash and titles the window from the static Common.IsDemo flag. It
 * then hosts the scan presenter in a filling panel and creates the merge presenter hidden. On
 * closing, the user must confirm, after which processes named after this assembly are killed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using GalneVan.Tools;
using System.Threading;
using PDF_Merge.GUI_Common;
using System.Reflection;
namespace PDF_Merge
{
    public partial class MainForm : Form
    {
        #region Public
        /// <summary>
        /// True only for a DEMO licence with activation code "100" or "101".
        /// </summary>
        public bool m_bIsDemoVer;
        /// <summary>
        /// Set only for a FULL licence with activation code "101".
        /// </summary>
        public bool reActivatetion;
        public Scan_Presenter ScanPresenterObj { get; set; }
        public MergeProcessPresenter MergeProcessPresenterObj { get; set; }
        /// <summary>
        /// Static logger shared by every MainForm, assigned in the constructor only once the
        /// licence branch has passed.
        /// </summary>
        private static ILog m_objLogFile;
        #endregion
        #region Constructor
        public MainForm(string p_LicType, string p_actCode)
        {
            m_bIsDemoVer = false;
            reActivatetion = false;

            string FUNCTION_NAME = "MainForm";

            try
            {
                // ToUpper makes the comparison case-insensitive, so "demo", "Demo" and "DEMO" all
                // match; a demo licence accepts only codes "100" and "101".
                if (p_LicType.ToUpper() == "DEMO")
                {
                    if (p_actCode == "100" || p_actCode == "101")
                    {
                        m_bIsDemoVer = true;
                        // The title choice below reads this static Common flag rather than
                        // m_bIsDemoVer.
                        Common.IsDemo = true;
                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }
                else if (p_LicType.ToUpper() == "FULL")
                {
                    // For a full licence, "101" marks a reactivation, "100" a plain activation,
                    // and any other code closes the form.
                    if (p_actCode == "101")
                    {
                        reActivatetion = true;
                        m_bIsDemoVer = false;
                    }
                    else if (p_actCode == "100")
                    {
                        m_bIsDemoVer = false;
                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // Any licence type other than DEMO or FULL ends construction here, after the
                    // alert.
                    GalneVan.Tools.SysUtil.ShowAlert(Common.ProductName, "Error occurs while license validation.", GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Stop);
                    this.Close();
                    return;
                }

                m_objLogFile = log4net.LogManager.GetLogger("MainForm");


                InitializeComponent();

                // doSplash blocks for about four seconds, so the rest of the window is built only
                // after the splash has closed.
                doSplash();

                if (Common.IsDemo)
                {

                    this.Text = Common.COMPANY + " " + Common.APPTITLE + " - Demo Version";

                }
                else
                {
                    this.Text = Common.COMPANY + " " + Common.APPTITLE + "  - Full Version";
                }

                // Only the scan presenter is put into the panel; the merge presenter is created
                // hidden and is not added to any container here.
                ScanPresenterObj = new Scan_Presenter(this);
                ScanPresenterObj.Dock = System.Windows.Forms.DockStyle.Fill;
                ScanPresenterObj.Visible = true;


                MergeProcessPresenterObj = new MergeProcessPresenter(this);
                MergeProcessPresenterObj.Visible = false;

                var mainPanel = new Panel();
                // Dock Fill overrides this size and stretches the panel to the form's client area.
                mainPanel.Size = new System.Drawing.Size(800, 519);
                mainPanel.Dock = DockStyle.Fill;
                mainPanel.Controls.Add(ScanPresenterObj);

                this.Controls.Add(mainPanel);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }
        #endregion
        #region Splash Screen
        private void doSplash()
        {
            string FUNCTION_NAME = "doSplash";

            try
            {
                Splash sp = new Splash();
                sp.Show();
                sp.Opacity = 1;///for visible the splash screen when it is loading
                // Forces an immediate repaint, because Sleep below stops the message loop from
                // painting the splash. Under Mono the window is mapped only through the message
                // queue, so the pending messages are handled first.
                Application.DoEvents();
                sp.Update();
                // Holds the splash for 4000 ms on the UI thread, which handles no other messages
                // meanwhile.
                System.Threading.Thread.Sleep(4000);
                sp.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }
        #endregion
        #region Killing All Application Process Of Unlocker.
        private void MainForm_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            string FUNCTION_NAME = "MainForm_FormClosing_1";
            try
            {
                // Answering No sets e.Cancel, which keeps the form open and skips the process
                // kill.
                var vanswer = SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, Common.Camcel_Previous, Choice.YESNO, IconType.Confirm);
                if (vanswer == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                // The executing assembly's simple name, which is this program's own name, is what
                // FindAndKillProcess is given.
                string processName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                SysUtil.FindAndKillProcess(processName);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + FUNCTION_NAME + ex);
            }
        }
        #endregion
        #region Added System Related Codes
        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose (disposing
        /// true), not from a finaliser.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        /// <summary>
        /// Minimum and maximum size are both 965x595 and the maximise box is off, so the window
        /// cannot be resized. This method also wires FormClosing to the confirmation handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 556);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(965, 595);
            this.MinimumSize = new System.Drawing.Size(965, 595);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing_1);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
