/*
 * Defines the position marking tab for nailers. Its TAG, NailersMarkingConfigTab, drops the
 * Provider suffix of the class name. Its images use the NailersMarking_Tab base name in the CNC
 * folder.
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
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            this.TAG = "NailersMarkingConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            this.BaseImagePath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\" + "CNC\\";
            this.BaseImageName = "NailersMarking_Tab";
            // Builds the default images from the values above. A floor host without the steel tool
            // maps the folder prefix to ImagesFloorWood.
            this.SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
