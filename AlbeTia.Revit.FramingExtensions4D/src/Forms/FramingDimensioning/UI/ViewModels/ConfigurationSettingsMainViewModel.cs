/*
 * A member-less view model whose view closes through the inherited CloseView.
 */
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }
}
