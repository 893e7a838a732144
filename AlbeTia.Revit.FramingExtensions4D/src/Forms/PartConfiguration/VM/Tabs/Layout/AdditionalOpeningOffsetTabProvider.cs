/*
 * Defines inner and outer sheathing tabs for additional opening offsets. Both share one TAG and
 * the SheathingLayout image folder, and they differ in caption key and base image name: Tab1 for
 * inner and Tab2 for outer. Each constructor sets these values before building its default images.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            this.TAG = "AdditionalOpeningOffsetTab";
            // The caption key is passed with an empty default string.
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Runs last. With a wall host and no steel tool, the inner image is
            // Sheathing_LayoutTree_Tab1_2D.png in the SheathingLayout folder, and the outer image
            // is Sheathing_LayoutTree_Tab1_3D.png.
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

    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            this.TAG = "AdditionalOpeningOffsetTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Builds the Tab2 images, so the outer tab shows different pictures from the inner one
            // even though both share a TAG.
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
