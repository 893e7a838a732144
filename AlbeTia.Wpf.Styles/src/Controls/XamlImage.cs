using System.Windows.Controls;

namespace AlbeTia.Wpf.Styles.Controls
{
    /// <summary>
    /// A vector image: what it draws is its Template, an icon template taken from the resources
    /// (e.g. Icon_ArrowsLeft / Icon_ArrowsRight), so the icon is swapped by setting the Template.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
