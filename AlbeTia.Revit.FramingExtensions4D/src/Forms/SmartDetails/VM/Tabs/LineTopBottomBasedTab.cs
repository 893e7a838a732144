/*
 * Builds a tab for line-based top and bottom faces. The constructor arguments go unchanged to
 * MouseMoveChangeImageTabBase, and only a TAG and an image URI are set here.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineTopBottomBasedTab";
            // LineTopBottomBasedCopyTab uses this same image file, so changing the name here does
            // not update that tab.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
