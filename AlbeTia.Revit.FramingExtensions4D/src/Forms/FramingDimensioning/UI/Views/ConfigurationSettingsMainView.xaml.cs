/*
 * Code-behind for a settings dialog that closes when its view model raises Close. When the user
 * closes the window directly, it tells the view model to close with false and clears its
 * DataContext.
 */
using System.ComponentModel;
using AlbeTia.Common.UI.ViewInitialization;
using AlbeTia.Common.UI.ViewInitialization.ViewInitiliazers;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for ConfigurationSettingsMainView.xaml
	/// </summary>
	public partial class ConfigurationSettingsMainView
	{
		public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
			: this(viewModel, new EmptyViewInitializer())
		{
		}

		public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
		{
			InitializeComponent();
			viewInitializer.InitializeView(this);
			DataContext = viewModel;
			viewModel.Close += CloseView;
			Closing += ViewClosing;
		}

		private void ViewClosing(object sender, CancelEventArgs e)
		{
            Closing -= ViewClosing;
			((ConfigurationSettingsMainViewModel) DataContext).Close -= CloseView;
			((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
			// Any close that the view model did not start ends with a false result.
			DialogResult = false;
			//Małe rozwiązanie, ale zostawiam by nie uruchamiac okna ponownie, ale by jednak pytało o zapis zmian za każdym razem
			DataContext = null;
		}

		private void CloseView(bool result)
		{
            // Closing is detached first, so the Close below skips ViewClosing and does not tell
            // the view model to close a second time.
            Closing -= ViewClosing;
			((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
			DialogResult = result;
			Close();
		}
	}
}
