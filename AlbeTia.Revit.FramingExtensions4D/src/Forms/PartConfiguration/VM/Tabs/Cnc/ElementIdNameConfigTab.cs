/*
 * Defines two CNC element identification tabs. Both set the same tag, the same localized caption
 * with an English default, and the same CNC folder and CNC_Mark_Tab base name, then build their
 * default images. They differ only in the settings type that their RefreshTabImages method
 * accepts.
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
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            this.TAG = "ElementIdNameConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\" + "CNC\\";
            this.BaseImageName = "CNC_Mark_Tab";
            // This runs last, so the values above are in place. For a wall host without the steel
            // tool, the inner image is CNC_Mark_Tab_2D.png in the CNC folder, with
            // CNC_Mark_Tab_3D.png as the outer image.
            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            // This is the same TAG string as ElementIdNameConfigTab above.
            this.TAG = "ElementIdNameConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\" + "CNC\\";
            this.BaseImageName = "CNC_Mark_Tab";
            this.SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
