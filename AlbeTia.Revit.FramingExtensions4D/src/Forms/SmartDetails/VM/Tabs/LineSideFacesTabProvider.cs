/*
 * Builds a tab for line-based side faces. All four constructor arguments go unchanged to
 * MouseMoveChangeImageTabBase, and the tab sets only its TAG and an image URI.
 */
using System.Windows;
using System.Windows.Controls;
using AlbeTia.CommonControls.UI.TreeConfiguration;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        public LineSideFacesTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // TAG is the string LineSideFacesTab, not the class name, so any lookup by TAG has to
            // use this exact string.
            TAG = "LineSideFacesTab";
            // The resource file name is passed through LocalizedFileNameProvider and then joined
            // to the shared Tabs folder pack URI.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }
    }
}
