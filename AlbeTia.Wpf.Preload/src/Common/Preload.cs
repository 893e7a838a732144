namespace AlbeTia.Wpf.Common
{
    /// <summary>
    /// Created by Preloader.Load only so that the common WPF parts are loaded before any window's
    /// markup needs them.
    /// </summary>
    public class Preload
    {
    }
}
