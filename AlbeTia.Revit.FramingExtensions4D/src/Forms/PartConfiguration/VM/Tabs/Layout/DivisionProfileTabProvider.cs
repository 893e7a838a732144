/*
 * Defines inner and outer sheathing tabs for division profiles. Both use the DivisionProfileTab
 * TAG and the SheathingLayout folder. The inner tab takes the Sheathing_LayoutTree_Tab1 images and
 * the inner sheathing caption, while the outer tab takes Tab2 and the outer caption. Both use an
 * empty caption default.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public DivisionProfileInnerTabProvider()
        {
            this.TAG = "DivisionProfileTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab1";
            // For a wall host with the steel tool, the outer image resolves to
            // ...Resources\\ImagesM\\Tabs\\SheathingLayout\\Sheathing_LayoutTree_Tab1_3D.png.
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
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public DivisionProfileOuterTabProvider()
        {
            this.TAG = "DivisionProfileTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab2";
            // These are the same Tab2 images that the outer layout, mark and opening offset tabs
            // use. Changing the base name here affects only this tab.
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
