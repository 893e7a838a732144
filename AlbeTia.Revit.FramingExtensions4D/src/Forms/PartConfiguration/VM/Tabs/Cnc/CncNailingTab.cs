/*
 * Defines the CNC nailing tab. It fixes its tag, its localized caption and group box caption, and
 * its CNC image folder and base name, then has the base class build its default 2D and 3D images.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Text;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            this.TAG = "CncNailingTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            this.GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\" + "CNC\\";
            this.BaseImageName = "CNC_Nailing_Tab1";
            // This call must come after BaseImagePath and BaseImageName are set, because both
            // image paths are built from them.
            this.SetDefaultImages();
        }
    }
}
