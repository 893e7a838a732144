using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Called once by the view when it has loaded. The suite has no dimension configuration
        /// data behind this screen yet, so there is nothing to load.
        /// </summary>
        public void Load()
        {
        }
    }
}
