/*
 * Defines the L connection tab for the outer sheathing of an outer corner. It has a Localization
 * caption, the LConnectionTree_Tab3 images in its own L folder, and a settable IsModification
 * flag.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public LOuterCornerOuterTabProvider()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            this.BaseImageName = "LConnectionTree_Tab3";
            // For a floor host without the steel tool, the inner image becomes
            // ...Resources\\ImagesFloorWood\\Tabs\\L\\Outer-Corner-Outer-Sheating\\LConnectionTree_Tab3_2D.png.
            this.SetDefaultImages();
        }

        public bool IsModification { get; set; }

        /// <summary>
        /// Refresh Tab images. 
        /// </summary>
        /// <param name="settings">SheathingConfigurationVM</param>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
