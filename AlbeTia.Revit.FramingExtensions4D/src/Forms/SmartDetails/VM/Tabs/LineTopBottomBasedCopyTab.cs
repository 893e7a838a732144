/*
 * Builds a tab for copying line-based top and bottom faces. It hands the add and remove callbacks
 * and the availability checks to MouseMoveChangeImageTabBase and sets a TAG and an image URI.
 */
using System.Windows;
using System.Windows.Controls;
using AlbeTia.CommonControls.UI;
using AlbeTia.CommonControls.UI.TreeConfiguration;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedCopyTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedCopyTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The TAG is the only thing that tells this tab apart from LineTopBottomBasedTab,
            // because both load the same image file.
            TAG = "LineTopBottomBasedCopyTab";
            // The image is the same top and bottom faces picture that LineTopBottomBasedTab uses,
            // localized through LocalizedFileNameProvider.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
