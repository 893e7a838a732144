/*
 * User control with no logic beyond loading its XAML; data comes through the inherited
 * DataContext.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalGeometryView.xaml
    /// </summary>
    public partial class GlobalGeometryView : UserControl
    {
        public GlobalGeometryView()
        {
            InitializeComponent();
        }
    }
}
