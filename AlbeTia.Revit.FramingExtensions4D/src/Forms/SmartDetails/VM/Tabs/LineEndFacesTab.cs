/*
 * Builds a tab for line-based end faces by passing the add and remove callbacks and the two
 * availability checks straight to MouseMoveChangeImageTabBase. Its own work is setting a TAG
 * identifier and a pack URI to a tab image stored in the assembly resources.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        public LineEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineEndFacesTab";
            // The file name goes through LocalizedFileNameProvider before it is appended to the
            // fixed pack URI prefix, so the image that loads is whatever name that call returns.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
    }
}
