/*
 * Defines the sheathing dimensions tab. Its TAG equals its base image name,
 * SheathingDimensionsTree_Tab1, its images come from the SheatingDimensions folder, and its
 * caption comes from Localization.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public SheatingDimensionsTabProvider()
        {
            this.TAG = "SheathingDimensionsTree_Tab1";
            this.DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
            this.BaseImageName = "SheathingDimensionsTree_Tab1";
            // Yields SheathingDimensionsTree_Tab1_2D.png and SheathingDimensionsTree_Tab1_3D.png
            // in that folder, remapped by host type and tool.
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
