/*
 * Defines the end-face point tab. Its constructor passes the add, remove, can-add and can-remove
 * weak delegates unchanged to the mouse-move image tab base. It then sets the tab's tag and the
 * pack URI of its inner image, which is built from this assembly's tab image folder and a file
 * name run through the localized file name provider.
 */
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using System;
using System.Runtime.InteropServices;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Wpf.Extensions.Converter;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;


namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Imports the GDI call that frees a GDI object handle; a false return means the handle was
        /// not released.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern Boolean DeleteObject(IntPtr hObject);


        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                                WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                                WeakFunc<Boolean> canAddTab,
                                WeakFunc<Boolean> canRemoveTab) : base(addTabAction,
                                                                       removeTabAction,
                                                                       canAddTab,
                                                                       canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // Runs once per tab instance, so the image address is fixed for the tab's lifetime.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\"+LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
