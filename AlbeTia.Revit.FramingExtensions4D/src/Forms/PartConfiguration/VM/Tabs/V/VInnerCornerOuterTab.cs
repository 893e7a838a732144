/*
 * Defines the V connection tab for the outer sheathing of an inner corner. It takes the
 * LConnectionTree_Tab4 images from the V Inner-Corner-Outer-Sheating folder and a caption from
 * Localization, and it has an IsModification flag.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public VInnerCornerOuterTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            this.BaseImageName = "LConnectionTree_Tab4";
            this.SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
