/*
 * Code-behind for a user control; all its content comes from the paired XAML markup.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete :UserControl
    {
        public MultiSelectWithNewDelete()
        {
            // Loads that markup.
            InitializeComponent();
        }
    }
}
