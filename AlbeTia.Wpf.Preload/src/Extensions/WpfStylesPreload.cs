namespace AlbeTia.Wpf.Extensions
{
    /// <summary>
    /// Created by Preloader.Load only so that the WPF extensions are loaded before any window's
    /// markup needs them.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
