/*
 * Defines the T connection tab for inner sheathing. Its caption is taken from Localization by key
 * alone, its images come from the T folder, and it has an IsModification flag that callers can
 * set.
 */
using Ac.Mui;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// for serialization
        /// </summary>
        public ConnectionTabProvider()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            this.BaseImageName = "TConnectionTree_Tab1";
            // Builds TConnectionTree_Tab1_2D.png and TConnectionTree_Tab1_3D.png under the T
            // folder, remapped by host type and tool.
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
