using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for GroupingView.xaml
	/// </summary>
	public partial class GroupingView : UserControl
	{
		/// <summary>
		/// Bindings in the XAML supply everything.
		/// </summary>
		public GroupingView()
		{
			InitializeComponent();
		}
	}
}
