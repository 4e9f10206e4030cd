using System.Windows.Forms;

namespace GalneVan.Widgets.BriroNex.Contacts
{
    /// <summary>
    /// Custom ToolStripRenderer which paints no tool strip border
    /// </summary>
    public class MySR : ToolStripSystemRenderer
    {
        /// <summary>
        /// MySR
        /// </summary>
        public MySR() { }
        #region Overrides

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
        #endregion
    }
}
