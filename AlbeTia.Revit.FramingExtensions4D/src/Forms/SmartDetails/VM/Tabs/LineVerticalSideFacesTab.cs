/*
 * Builds a tab for line-based vertical side faces. All callbacks and checks go to
 * MouseMoveChangeImageTabBase, and this class sets only its TAG and a localized image URI.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        public LineVerticalSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineVerticalSideFacesTab";
            // Unlike the other line-based images, this file name has no "Tree" part, so the
            // resource must exist under exactly this name.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedVerticalSideFaces_Tab1_2D_X.png");
        }
    }
}
