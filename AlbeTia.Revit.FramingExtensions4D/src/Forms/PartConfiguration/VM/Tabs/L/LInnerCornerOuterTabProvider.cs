/*
 * Defines the L connection tab for the outer sheathing of an inner corner. It has a Localization
 * caption, the LConnectionTree_Tab4 images from the Inner-Corner-Outer-Sheating folder, and a
 * settable IsModification flag.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public LInnerCornerOuterTabProvider()
        {
            // This is the same TAG as the other L and V corner tabs, so the folder and the Tab4
            // base name are what select its pictures.
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
            this.BaseImageName = "LConnectionTree_Tab4";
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
