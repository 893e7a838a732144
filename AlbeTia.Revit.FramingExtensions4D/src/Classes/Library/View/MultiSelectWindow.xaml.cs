using AlbeTia.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Окно мульти-выбора с кнопками "Ок", "Подгрузить доп. типоразмеры" и "Отмена"
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        /// <summary>
        /// Preloader.Load runs before InitializeComponent so that whatever it loads is already in
        /// place while this window's markup is parsed.
        /// </summary>
        public MultiSelectWindow()
        {
            Preloader.Load();
            InitializeComponent();
        }
    }
}
