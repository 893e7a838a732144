/*
 * Defines the interior sheathing nailing tab. It matches the exterior tab except for its TAG: it
 * takes both captions from the codes and defaults the caller passes, and it reuses the
 * CNC_Nailing_Tab1 images.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Text;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            this.TAG = "InteriorSheatingNailingTab";
            this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            this.GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\" + "CNC\\";
            this.BaseImageName = "CNC_Nailing_Tab1";
            // This runs last. With a wall host and no steel tool, the inner image resolves to the
            // CNC folder plus CNC_Nailing_Tab1_2D.png, and the outer image to
            // CNC_Nailing_Tab1_3D.png.
            this.SetDefaultImages();
        }

        /// <summary>
        /// Refresh Tab images. 
        /// </summary>
        /// <param name="settings">AdvancedConfigVM</param>
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
