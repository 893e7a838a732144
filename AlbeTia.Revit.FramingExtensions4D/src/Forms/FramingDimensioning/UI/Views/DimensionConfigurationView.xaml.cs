/*
 * User control that only loads its markup and takes its DataContext from its host.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for DimensionConfigurationView.xaml
	/// </summary>
	public partial class DimensionConfigurationView : UserControl
	{
		public DimensionConfigurationView()
		{
			InitializeComponent();
		}
	}
}
