using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// Up-down box for whole numbers. Only created so far (by Preloader.Load, to load the WPF
    /// controls early); no markup of the suite uses it yet.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}
