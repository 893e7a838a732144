// Stand-in for Prism.Wpf (not served by the registry): only ViewModelLocator.AutoWireViewModel,
// which finds a view's view model by Prism's naming convention and sets it as the DataContext.
using System;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Mvvm")]

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool?), typeof(ViewModelLocator),
                new PropertyMetadata(null, AutoWireViewModelChanged));

        public static bool? GetAutoWireViewModel(DependencyObject obj) => (bool?)obj.GetValue(AutoWireViewModelProperty);

        public static void SetAutoWireViewModel(DependencyObject obj, bool? value) => obj.SetValue(AutoWireViewModelProperty, value);

        /// <summary>
        /// "X.Views.NameView" -> "X.ViewModels.NameViewModel" in the view's assembly; with no such
        /// type the DataContext is left as it is (inherited from the parent).
        /// </summary>
        private static void AutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool wire) || !wire || !(d is FrameworkElement view))
                return;
            var viewType = view.GetType();
            var viewName = viewType.FullName.Replace(".Views.", ".ViewModels.");
            var suffix = viewName.EndsWith("View") ? "Model" : "ViewModel";
            var viewModelType = viewType.Assembly.GetType(viewName + suffix);
            if (viewModelType != null)
                view.DataContext = Activator.CreateInstance(viewModelType);
        }
    }
}
