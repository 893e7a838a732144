/*
 * Defines the V connection tab for the inner sheathing of an inner corner. It reuses the L base
 * name LConnectionTree_Tab2 but reads it from the V folder, and it carries a settable
 * IsModification flag.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public VInnerCornerInnerTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            this.BaseImageName = "LConnectionTree_Tab2";
            this.SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
