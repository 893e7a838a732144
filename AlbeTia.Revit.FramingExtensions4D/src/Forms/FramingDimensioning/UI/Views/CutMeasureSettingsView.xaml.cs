/*
 * User control that only loads its markup; no view model is set here, so its DataContext is
 * inherited from the element that hosts it.
 */
using System.Windows.Controls;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for CutMeasureSettingsView.xaml
	/// </summary>
	public partial class CutMeasureSettingsView : UserControl
	{
		public CutMeasureSettingsView()
		{
            InitializeComponent();
        }
	}
}
