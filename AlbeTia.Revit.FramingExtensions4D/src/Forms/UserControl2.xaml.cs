/*
 * Code-behind for a WPF user control that only loads its XAML content and adds no behaviour of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;
using AlbeTia.Revit.FramingExtensions4D.FramingJoins;

namespace AlbeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
         
        public UserControl2()
        {
            InitializeComponent();
        }


    }
}
