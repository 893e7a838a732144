/*
 * Defines the V connection tab for the inner sheathing of an outer corner. It uses the
 * LConnectionTree_Tab1 name under the V folder, so its files differ from the L tab's only by
 * folder.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public VOuterCornerInnerTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            this.BaseImageName = "LConnectionTree_Tab1";
            this.SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
