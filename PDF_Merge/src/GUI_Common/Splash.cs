using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_Merge.GUI_Common
{
    /// <summary>
    /// Borderless window with the product's name, shown by MainForm while it starts.
    /// </summary>
    public class Splash : Form
    {
        private IContainer components = null;
        private GalneVan.Tools.SysLabel.SysLabel lbl_AppName;
        private GalneVan.Tools.SysLabel.SysLabel lbl_AppTitle;

        public Splash()
        {
            InitializeComponent();
            this.lbl_AppName.Text = Common.AppName;
            this.lbl_AppTitle.Text = Common.APPTITLE;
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
            this.lbl_AppName = new GalneVan.Tools.SysLabel.SysLabel();
            this.lbl_AppTitle = new GalneVan.Tools.SysLabel.SysLabel();
            this.SuspendLayout();
            // 
            // lbl_AppName
            // 
            this.lbl_AppName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_AppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AppName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_AppName.Movable = false;
            this.lbl_AppName.Name = "lbl_AppName";
            this.lbl_AppName.Size = new System.Drawing.Size(450, 150);
            this.lbl_AppName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbl_AppTitle
            // 
            this.lbl_AppTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AppTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AppTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_AppTitle.Movable = false;
            this.lbl_AppTitle.Name = "lbl_AppTitle";
            this.lbl_AppTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Splash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 250);
            this.Controls.Add(this.lbl_AppTitle);
            this.Controls.Add(this.lbl_AppName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
