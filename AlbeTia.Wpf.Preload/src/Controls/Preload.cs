namespace AlbeTia.Wpf.Controls
{
    /// <summary>
    /// Created by Preloader.Load only so that the WPF controls are loaded before any window's
    /// markup needs them.
    /// </summary>
    public class Preload
    {
    }
}
