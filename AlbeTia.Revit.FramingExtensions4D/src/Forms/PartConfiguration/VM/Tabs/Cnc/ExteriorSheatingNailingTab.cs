/*
 * Defines the exterior sheathing nailing tab. Its caption and group box caption come from
 * localization codes and defaults supplied by the caller. Its tag, CNC image folder and base name
 * are fixed. The default images are built once all of these are set.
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
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            this.TAG = "ExteriorSheatingNailingTab";
            // Each caption is requested by the code the caller gives, together with its paired
            // default text, so one class can carry different caption texts.
            this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            this.GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\" + "CNC\\";
            this.BaseImageName = "CNC_Nailing_Tab1";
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
