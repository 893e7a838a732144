namespace AlbeTia.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// An entry of the modeless help tool-tip window. Only created so far (by Preloader.Load, so
    /// the first help window opens without lag).
    /// </summary>
    public class HelpItem
    {
    }
}
