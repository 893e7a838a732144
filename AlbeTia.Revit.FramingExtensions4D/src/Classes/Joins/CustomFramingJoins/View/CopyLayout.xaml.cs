/*
 * WPF dialog where the user picks a layout from a list box; the close handler stores that choice
 * in SelectedLayout and ends the dialog with a true result.
 */
using System.Windows;
using System.Windows.Controls;
using AlbeTia.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View
{
    /// <summary>
    /// Interaction logic for CopyLayout.xaml
    /// </summary>
    public partial class CopyLayout : Window
    {
        

        public CopyLayout()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Layout chosen by the user for copying.
        /// </summary>
        public CustomConnectionBaseBase SelectedLayout { get; private set; }
        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            // Without a selected layout, SelectedLayout keeps its prior value, null on a new
            // window, yet DialogResult is still true.
            if (ConfigurationsListBox.SelectedItem is CustomConnectionBaseBase selectedLayout)
            {
                SelectedLayout = selectedLayout;
            }

            DialogResult = true;
            Close();
        }
    }
}
