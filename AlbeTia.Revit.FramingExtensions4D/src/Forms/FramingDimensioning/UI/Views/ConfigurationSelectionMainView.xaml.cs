/*
 * Code-behind for a dialog window bound to a details view model. The view model raises Close, and
 * the window then closes with that value as its DialogResult.
 */
using AlbeTia.Common.UI.ViewInitialization;
using AlbeTia.Common.UI.ViewInitialization.ViewInitiliazers;
using AlbeTia.Wpf.Preload;
using System.ComponentModel;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for ConfigurationSelectionMainView.xaml
	/// </summary>
	public partial class ConfigurationSelectionMainView
	{
		public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
			: this(viewModel, new EmptyViewInitializer())
		{
		}

		public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
		{
			Preloader.Load();
			InitializeComponent();
			viewInitializer.InitializeView(this);
			DataContext = viewModel;
			viewModel.Close += CloseView;
			Closing += ViewClosing;
		}

		/// <summary>
		/// DataContext must be a ConfigurationSelectionMainViewModel here, a narrower type than the
		/// constructor accepts, or the cast throws.
		/// </summary>
		private void ViewClosing(object sender, CancelEventArgs e)
		{
			((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
		}

		/// <summary>
		/// Detaches before calling Close, which raises Closing and so runs ViewClosing as well.
		/// </summary>
		private void CloseView(bool result)
		{
			((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
			DialogResult = result;
			Close();
		}
	}
}
