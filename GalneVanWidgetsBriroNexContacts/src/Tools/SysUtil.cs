/*
 * Two static helpers. One maps the app's Choice and IconType enums onto a modal MessageBox and
 * returns the button the user pressed; the other ends every running process that shares a given
 * name.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace GalneVan.Tools
{
    public enum Choice
    {
        OK,
        YESNO
    }

    public enum IconType
    {
        Warning,
        Stop,
        Information,
        Confirm
    }

    public static class SysUtil
    {
        /// <summary>
        /// Shows a modal message box and returns the button the user pressed.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strText, Choice p_enmChoice, IconType p_enmIcon)
        {
            // Any Choice other than YESNO gives a single OK button.
            MessageBoxButtons l_enmButtons = p_enmChoice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            // Information is the fallback, so IconType.Information and any value not matched below
            // keep it.
            MessageBoxIcon l_enmIcon = MessageBoxIcon.Information;
            switch (p_enmIcon)
            {
                case IconType.Warning: l_enmIcon = MessageBoxIcon.Warning; break;
                case IconType.Stop: l_enmIcon = MessageBoxIcon.Stop; break;
                case IconType.Confirm: l_enmIcon = MessageBoxIcon.Question; break;
            }
            return MessageBox.Show(p_strText, p_strTitle, l_enmButtons, l_enmIcon);
        }

        /// <summary>
        /// Ends every process with the given name.
        /// </summary>
        public static void FindAndKillProcess(string p_strProcessName)
        {
            // GetProcessesByName takes the name without its .exe extension. Kill throws if a
            // process has already exited, and nothing here catches that.
            foreach (Process l_objProcess in Process.GetProcessesByName(p_strProcessName))
            {
                l_objProcess.Kill();
            }
        }
    }
}
