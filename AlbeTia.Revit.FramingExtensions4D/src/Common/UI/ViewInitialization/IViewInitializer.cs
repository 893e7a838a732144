using System.Windows;

namespace AlbeTia.Common.UI.ViewInitialization
{
    /// <summary>
    /// Extra setup of a view, run by the view right after its InitializeComponent.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
