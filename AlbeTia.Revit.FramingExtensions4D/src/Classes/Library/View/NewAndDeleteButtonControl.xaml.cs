/*
 * Code-behind for a user control whose layout is defined in its XAML.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            InitializeComponent();
        }
    }
}
