namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Data context of CollapsableAsyncMainView.
    /// </summary>
    public class AsyncMainViewModel
    {
    }
}
