/*
 * Code-behind for a WPF window that loads its XAML and exposes a frame end type with change
 * notification, starting at _0Y2X.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using AlbeTia.Revit.FramingExtensions4D.FramingJoins;

namespace AlbeTia.Revit.FramingExtensions4D.Forms
{ 
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window , INotifyPropertyChanged
    {
       
        public FrameEndType EndType
        {
            get { return _endType; }
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set { _endType = value; RaisePropertyChanged("EndType"); }
        }
        FrameEndType _endType = FrameEndType._0Y2X;
 
        public UserControl1()
        {
            InitializeComponent(); 
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copied to a local first so a handler removed between the null check and the call
            // can't cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
