/*
 * Defines the special layout tab for split settings. It has an English default caption and takes
 * the Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public SplitSettingsTabProvider()
        {
            this.TAG = "SplitSettingsTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Builds the images last. They are the same files that the outer layout, mark,
            // division profile and opening offset tabs show.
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
