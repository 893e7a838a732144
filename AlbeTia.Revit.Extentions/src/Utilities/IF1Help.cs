using System.Windows.Forms;

namespace AlbeTia.Revit.Extentions.Utilities
{
    /// <summary>
    /// A window that opens the help page when the user presses F1.
    /// </summary>
    public interface IF1Help
    {
        void OpenHelp(object sender, HelpEventArgs hlpevent);
    }
}
