using System;
using System.ComponentModel;
using System.Windows;
using AlbeTia.Common.UI.ViewInitialization;
using AlbeTia.Common.UI.ViewInitialization.ViewInitiliazers;
using AlbeTia.Wpf.Preload;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for DimensionConfigurationMainView.xaml
	/// </summary>
	public partial class DimensionConfigurationMainView
	{
        //Z uwagi na problem z kolejnością ładowania są dwa konstruktory i le ecte w overlidzie
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
			: this(viewModel, new EmptyViewInitializer())
		{
		}

		/// <summary>
		/// The parameterless initializer constructor chains here so there is a single order of
		/// setup.
		/// </summary>
		public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
		{
			Preloader.Load();
			InitializeComponent();
			viewInitializer.InitializeView(this);
			DataContext = viewModel;
			Loaded += Load;
			viewModel.Close += CloseView;
			Closing += ViewClosing;
		}

		private void ViewClosing(object sender, CancelEventArgs e)
		{
            // Removed first so that a close started by CloseView does not also report false to the
            // view model.
            Closing -= ViewClosing;
			((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
			((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
			DialogResult = false;
			//Małe rozwiązanie, ale zostawiam by nie uruchamiac okna ponownie, ale by jednak pytało o zapis zmian za każdym razem
			DataContext = null;
		}

		private void CloseView(bool result)
		{
            Closing -= ViewClosing;
			((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
			DialogResult = result;
			Close();
		}

		/// <summary>
		/// View model loading waits until the window is loaded and runs only once, because the
		/// handler removes itself.
		/// </summary>
		private void Load(object sender, EventArgs args)
		{
			Loaded -= Load;
			((DimensionConfigurationMainViewModel) DataContext).Load();
		}
	}
}
