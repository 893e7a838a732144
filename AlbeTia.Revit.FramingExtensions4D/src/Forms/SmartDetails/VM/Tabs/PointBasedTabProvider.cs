/*
 * Builds a tab for point-based details. Its arguments go to MouseMoveChangeImageTabBase, it sets a
 * TAG and a localized image URI, and it also declares the GDI DeleteObject function.
 */
using System;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using System.Runtime.InteropServices;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointBasedTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// DeleteObject frees a GDI object handle, such as a bitmap handle, and returns false if
        /// the handle is not valid.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointBasedTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The TAG is PointBased and does not follow the class name, so any code matching tabs
            // by TAG must use this string.
            TAG = "PointBased";
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
