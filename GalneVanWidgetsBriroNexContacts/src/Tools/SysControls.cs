/*
 * Thin subclasses of the WinForms panel, button, text box, label and table layout controls. Only
 * DoubleBuffer touches the base control; the other added properties just store the values that
 * designer code sets.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysPanel
{
    public class SysPanel : Panel
    {
        public enum MyEnum
        {
            None
        }

        /// <summary>
        /// Exposes the protected DoubleBuffered so that code outside the class can set it.
        /// </summary>
        public bool DoubleBuffer
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }
        public bool IsCurledEdge { get; set; }
        public bool Movable { get; set; }
        public MyEnum PanelBorderColor { get; set; }
    }
}

namespace GalneVan.Tools.SysButton
{
    public class SysButton : Button
    {
    }
}

namespace GalneVan.Tools.SysTextBox
{
    public class SysTextBox : TextBox
    {
        public string CueText { get; set; }
    }
}

namespace GalneVan.Tools.SysLabel
{
    public class SysLabel : Label
    {
        public bool Movable { get; set; }
    }
}

namespace GalneVan.Tools.SysTableLayout
{
    public class SysTableLayoutPanel : TableLayoutPanel
    {
    }
}
