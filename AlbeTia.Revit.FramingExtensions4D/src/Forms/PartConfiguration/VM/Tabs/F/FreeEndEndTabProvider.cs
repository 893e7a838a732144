/*
 * Defines the free end-to-end connection tab for sheathing. It takes its caption from Localization
 * and its images from the Free-End-Outer folder under EndConnection.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public FreeEndEndTabProvider()
        {
            this.TAG = "PartEndConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
            this.BaseImagePath =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\" +
                "Tabs\\EndConnection\\Free-End-Outer\\";
            this.BaseImageName = "EndConnectionTree_Tab4";
            // The image folder is split over two string literals. The joined path still starts
            // with the Resources\\Images prefix, which the host and tool remapping needs.
            this.SetDefaultImages();
        }

        /// <summary>
        /// Refresh Tab images. 
        /// </summary>
        /// <param name="settings">SheathingConfigurationVM</param>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
