/*
 * Code-behind for a user control whose whole layout comes from its XAML markup.
 */
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
