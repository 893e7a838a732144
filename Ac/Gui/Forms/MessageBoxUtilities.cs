using System.Windows.Forms;

namespace Ac.Gui.Forms
{
    /// <summary>Message boxes shared by the tools.</summary>
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// A message box with an OK button, captioned after its icon. The two flags are kept for the
        /// callers' signature; no caller needs anything from them.
        /// </summary>
        public static DialogResult ShowMessage1(string message, MessageBoxIcon icon, bool flag1, bool flag2)
        {
            string caption = icon == MessageBoxIcon.Error ? "Error"
                : icon == MessageBoxIcon.Warning ? "Warning"
                : icon == MessageBoxIcon.Information ? "Information"
                : "";
            return MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }
    }
}
