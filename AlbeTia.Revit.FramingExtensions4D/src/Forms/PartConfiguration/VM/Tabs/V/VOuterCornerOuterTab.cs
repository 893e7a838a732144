/*
 * Defines the V connection tab for the outer sheathing of an outer corner. It has a Localization
 * caption, the LConnectionTree_Tab3 images from the V Outer-Corner-Outer-Sheating folder, and a
 * settable IsModification flag.
 */
using Ac.Mui;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public VOuterCornerOuterTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
            this.BaseImageName = "LConnectionTree_Tab3";
            this.SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
