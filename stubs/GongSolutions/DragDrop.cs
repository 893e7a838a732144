// Stand-in for gong-wpf-dragdrop (not served by the registry): only DragDrop.SetIsDragSource and
// SetIsDropTarget, with the package's default handling: an item dragged from an ItemsControl is
// moved within, or between, the lists behind the ItemsControls (before or after the item it is
// dropped on, at the end when dropped on no item).
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, IsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, IsDropTargetChanged));

        private const string Format = "GongSolutions.Wpf.DragDrop";
        private static ItemsControl _source;
        private static object _item;
        private static Point _start;

        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);

        private static void IsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ItemsControl items))
                return;
            items.PreviewMouseLeftButtonDown -= SourceMouseDown;
            items.PreviewMouseMove -= SourceMouseMove;
            if ((bool)e.NewValue)
            {
                items.PreviewMouseLeftButtonDown += SourceMouseDown;
                items.PreviewMouseMove += SourceMouseMove;
            }
        }

        private static void IsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ItemsControl items))
                return;
            items.AllowDrop = (bool)e.NewValue;
            items.Drop -= TargetDrop;
            if ((bool)e.NewValue)
                items.Drop += TargetDrop;
        }

        private static void SourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            var items = (ItemsControl)sender;
            var container = items.ContainerFromElement(e.OriginalSource as DependencyObject);
            _item = container == null ? null : items.ItemContainerGenerator.ItemFromContainer(container);
            _source = items;
            _start = e.GetPosition(items);
        }

        private static void SourceMouseMove(object sender, MouseEventArgs e)
        {
            var items = (ItemsControl)sender;
            if (_item == null || _source != items || e.LeftButton != MouseButtonState.Pressed)
                return;
            var moved = e.GetPosition(items) - _start;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            // Only the one item under the mouse is dragged, whereas the package drags every
            // selected item of a multi-select list when the pressed item is among them.
            var item = _item;
            _item = null;
            System.Windows.DragDrop.DoDragDrop(items, new DataObject(Format, item), DragDropEffects.Move);
        }

        private static void TargetDrop(object sender, DragEventArgs e)
        {
            var target = (ItemsControl)sender;
            var item = e.Data.GetData(Format);
            var sourceList = _source == null ? null : ListOf(_source);
            var targetList = ListOf(target);
            if (item == null || sourceList == null || targetList == null)
                return;
            var oldIndex = sourceList.IndexOf(item);
            if (oldIndex < 0)
                return;

            var index = targetList.Count;
            if (target.ContainerFromElement(e.OriginalSource as DependencyObject) is FrameworkElement container)
            {
                index = target.ItemContainerGenerator.IndexFromContainer(container);
                // Before or after is judged by height alone, so a horizontal list still splits
                // each item top and bottom; the package follows the panel's orientation.
                if (e.GetPosition(container).Y > container.ActualHeight / 2)
                    index++;
            }
            sourceList.RemoveAt(oldIndex);
            if (sourceList == targetList && oldIndex < index)
                index--;
            targetList.Insert(Math.Min(index, targetList.Count), item);
            e.Handled = true;
        }

        /// <summary>
        /// The list to change: ItemsSource when it is a changeable list, Items when no ItemsSource is set.
        /// </summary>
        private static IList ListOf(ItemsControl items)
        {
            var list = items.ItemsSource == null ? items.Items : items.ItemsSource as IList;
            return list == null || list.IsReadOnly || list.IsFixedSize ? null : list;
        }
    }
}
