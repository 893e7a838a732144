/*
 * Loads its XAML and nothing more; bindings use whatever DataContext the parent provides.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureNearDetailsView.xaml
    /// </summary>
    public partial class MeasureNearDetailsView : UserControl
    {
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
