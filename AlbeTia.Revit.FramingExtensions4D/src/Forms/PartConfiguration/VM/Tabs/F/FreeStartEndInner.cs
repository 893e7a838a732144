/*
 * Defines the start-end connection tab for inner sheathing. It shows a Localization caption and
 * the EndConnectionTree_Tab1 images from the Start-End-Connection-Inner folder.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public FreeStartEndInner()
        {
            // This tab shares the PartEndConnectionSettingsTab TAG with the other two free-end
            // tabs, so only the caption and images tell them apart.
            this.TAG = "PartEndConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            this.BaseImagePath =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            this.BaseImageName = "EndConnectionTree_Tab1";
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
