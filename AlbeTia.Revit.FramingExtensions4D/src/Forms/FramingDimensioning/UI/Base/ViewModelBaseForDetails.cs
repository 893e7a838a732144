using System;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the framing dimensioning view models: the view model closes its view through
    /// Close, whose argument the view turns into its dialog result.
    /// </summary>
    public abstract class ViewModelBaseForDetails
    {
        public event Action<bool> Close;

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
