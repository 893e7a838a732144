/*
 * Only loads this section's markup; the DataContext is inherited from the containing element.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
