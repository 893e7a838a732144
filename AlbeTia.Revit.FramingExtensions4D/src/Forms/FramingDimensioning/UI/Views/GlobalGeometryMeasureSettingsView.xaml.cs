/*
 * Loads the markup of a settings user control; with no DataContext assigned here, bindings resolve
 * against the one inherited from the parent.
 */
using System.Windows.Controls;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for GlobalGeometryMeasureSettingsView.xaml
	/// </summary>
	public partial class GlobalGeometryMeasureSettingsView : UserControl
	{
		public GlobalGeometryMeasureSettingsView()
		{
            InitializeComponent();
        }
	}
}
