namespace AlbeTia.Wpf.Styles
{
    /// <summary>
    /// Created by Preloader.Load only so that this assembly (its styles and controls) is loaded
    /// before any window's markup needs it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
