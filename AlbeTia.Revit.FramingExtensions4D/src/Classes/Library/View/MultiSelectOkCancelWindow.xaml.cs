using System.Windows;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Окно с чекбоксами и кнопками Применить/Отмена
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // All behaviour comes from the markup and its bindings; this window has no code-behind
            // logic.
            InitializeComponent();
        }
    }
}
