/*
 * Shows an async view model in a window whose template has collapse and close buttons. The width
 * reached at the first real resize becomes the expanded width. The collapse button toggles the
 * window between that width and a narrow strip, swapping the arrow icon and the title. A collapsed
 * start requested before showing is remembered and applied once the expanded width is known. When
 * the native handle is created, corner rounding is turned off and the minimize and maximize
 * buttons are hidden.
 */
using AlbeTia.Wpf.Extensions;
using AlbeTia.Wpf.Preload;
using AlbeTia.Wpf.Styles.Controls;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for CollapsableAsyncMainView.xaml
	/// </summary>
	public partial class CollapsableAsyncMainView : Window
	{
		/// <summary>
		/// Desktop Window Manager attribute id for corner rounding, sent to DwmSetWindowAttribute
		/// with a four-byte enum value.
		/// </summary>
		private const int DWMWA_WINDOW_CORNER_PREFERENCE = 33;

		private enum DwmWindowCornerPreference : int
		{
			DWMWCP_DEFAULT = 0,
			DWMWCP_DONOTROUND = 1,
			DWMWCP_ROUND = 2,
			DWMWCP_ROUNDSMALL = 3
		}

		[DllImport("dwmapi.dll", PreserveSig = true)]
		private static extern int DwmSetWindowAttribute(
			IntPtr hwnd,
			int attr,
			ref DwmWindowCornerPreference data,
			int dataSize);

		private double _widthOnStart;
		private bool _startCollapsed;
		private double _widthCollapsed = 59;//(Width: needs to be at least 23 to display icons inside next most button, icon size is 20 + margin 5 x2) 
		private string _title = string.Empty;

		public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
		{
			Preloader.Load();
			InitializeComponent();			
			// Without a title argument, expanding restores the markup title.
			_title = title ?? Title;
			DataContext = viewModel;
			SizeChanged += OnWindowSizeChanged;
			SourceInitialized += OnSourceInitialized;
		}
		private void OnSourceInitialized(object sender, EventArgs e)
		{
			var hwnd = new WindowInteropHelper(this).Handle;
			SetWindowSharpCorners(hwnd);
		}
		private void SetWindowSharpCorners(IntPtr hwnd)
		{
			var windowCornerPreference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;

			DwmSetWindowAttribute(hwnd, DWMWA_WINDOW_CORNER_PREFERENCE, ref windowCornerPreference, sizeof(int));
		}
		private void OnCloseClick(object sender, RoutedEventArgs e)
		{
			// Works only for a sender placed inside the window's control template, whose
			// TemplatedParent is the window itself.
			var window = (Window)((FrameworkElement)sender).TemplatedParent;
			window.Close();
		}
		protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
		{
			var newWidth = e.NewSize.Width;
			var oldWidth = e.PreviousSize.Width;

			// The first SizeChanged starts from width 0 and is skipped: 0→300 is ignored, then
			// 300→320 stores 320 as the expanded width, once only.
			if (_widthOnStart == 0 && oldWidth != 0)
			{
				_widthOnStart = newWidth;
				SizeToContent = SizeToContent.Height;//if it is not done on first time then window can change size on first time after window apears on screen
				Width = newWidth;

				if(_startCollapsed)
				{
					SetStartAsCollapsed();
					_startCollapsed = false;
				}
			}
		}


		public override void OnApplyTemplate()
		{
			// btnCollapse lives in the control template, so it can be found only after the
			// template has been applied.
			var collapseButton = GetTemplateChild("btnCollapse");

			if (collapseButton != null)
			{
				((Button)collapseButton).Click += btnCollapseClick;
			}

			base.OnApplyTemplate();
		}

		public void SetStartAsCollapsed()
		{
			_startCollapsed = true;//Zmienna potrzebna do tego, że nie da się skolapsować okna w konstruktorze

			var collapseButton = GetTemplateChild("btnCollapse");

			// Before the template is applied the lookup returns null and only the width changes;
			// the icon is set when OnWindowSizeChanged calls this again.
			Width = _widthCollapsed;

			if (collapseButton != null)
			{
				var buttonIcon = ((Button)collapseButton).Content as XamlImage;

				buttonIcon.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
			}
		}

		public bool IsCollapsed()
		{
			// Allows a gap of under one unit, so a width of 59.4 still counts as collapsed.
			return Math.Abs(Width - _widthCollapsed) < 1;
		}

		private void btnCollapseClick(object sender, RoutedEventArgs e)
		{
			if (Width == _widthCollapsed)
			{
				Width = _widthOnStart;
				var buttonIcon = ((Button)sender).Content as XamlImage;
				buttonIcon.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
				Title = _title;
			}
			else
			{
				Width = _widthCollapsed;
				var buttonIcon = ((Button)sender).Content as XamlImage;
				buttonIcon.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
				Title = "";
			}
		}

		protected override void OnSourceInitialized(EventArgs e)
		{
			// The base call raises SourceInitialized, so the corners are set before the buttons
			// are hidden.
			base.OnSourceInitialized(e);

			this.HideMinimizeAndMaximizeButtons();
		}
	}
}
