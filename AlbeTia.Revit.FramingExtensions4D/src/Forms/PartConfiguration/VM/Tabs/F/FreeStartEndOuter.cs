/*
 * Defines the start-end connection tab for outer sheathing. It uses the EndConnectionTree_Tab2
 * images in the Start-End-Connection-Outer folder and a caption from Localization.
 */
using Ac.Mui;
namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public FreeStartEndOuter()
        {
            this.TAG = "PartEndConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            this.BaseImagePath =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            this.BaseImageName = "EndConnectionTree_Tab2";
            // The default images are built here, so the tab shows EndConnectionTree_Tab2_2D.png
            // and EndConnectionTree_Tab2_3D.png before any hover.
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
