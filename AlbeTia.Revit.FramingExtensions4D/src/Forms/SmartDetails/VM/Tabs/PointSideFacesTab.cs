/*
 * Defines the side-face point tab, built the same way as the end-face tab. The four weak delegates
 * go straight to the mouse-move image tab base, after which the constructor assigns the tab's tag
 * and its inner image pack URI.
 */
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using System;
using System.Runtime.InteropServices;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Wpf.Extensions.Converter;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;


namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Native GDI deletion of an object handle; it returns false when the handle is not freed.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern Boolean DeleteObject(IntPtr hObject);


        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                                 WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                                 WeakFunc<Boolean> canAddTab,
                                 WeakFunc<Boolean> canRemoveTab) : base(addTabAction,
                                                                        removeTabAction,
                                                                        canAddTab,
                                                                        canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // Whatever the localized provider returns is appended to the fixed Tabs folder prefix,
            // so the localized image must resolve under that folder in this assembly's resources.
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
