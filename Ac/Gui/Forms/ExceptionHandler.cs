using System;
using System.Windows.Forms;

namespace Ac.Gui.Forms
{
    /// <summary>Shows an exception to the user.</summary>
    public static class ExceptionHandler
    {
        /// <summary>An error dialog with the exception's message.</summary>
        public static void Show(Exception ex)
        {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
