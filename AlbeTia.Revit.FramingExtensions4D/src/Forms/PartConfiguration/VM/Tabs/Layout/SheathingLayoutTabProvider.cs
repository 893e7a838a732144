/*
 * Defines the inner and outer sheathing layout tabs. They share the SheathingLayoutTab TAG and
 * image folder, and they differ in caption key and in base image name (Tab1 or Tab2). Each
 * constructor fills these fields and then builds its default 2D and 3D images through the base
 * class.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public SheatingLayoutInnerTabProvider()
        {
            this.TAG = "SheathingLayoutTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab1";
            // For a floor host with the steel tool, the folder prefix is swapped for
            // ImagesFloorMetal, giving
            // ...ImagesFloorMetal\\Tabs\\SheathingLayout\\Sheathing_LayoutTree_Tab1_2D.png.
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

    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public SheatingLayoutOuterTabProvider()
        {
            this.TAG = "SheathingLayoutTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Must come after BaseImageName is set to the Tab2 stem. Otherwise the default paths
            // would be built from an empty name.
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
