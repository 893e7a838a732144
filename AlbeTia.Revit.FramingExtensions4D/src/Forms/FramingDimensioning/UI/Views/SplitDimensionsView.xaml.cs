using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for SplitDimensionsView.xaml
	/// </summary>
	public partial class SplitDimensionsView : UserControl
	{
		/// <summary>
		/// The split options are bound in the XAML.
		/// </summary>
		public SplitDimensionsView()
		{
			InitializeComponent();
		}
	}
}
