using System.Windows;

namespace AlbeTia.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// Initializer for views that need no extra setup.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
