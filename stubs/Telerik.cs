// Stand-in for Telerik RadControls for Silverlight: nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.TreeView;

namespace Telerik.Windows
{
    public class RoutedEvent
    {
        internal readonly ConditionalWeakTable<UIElement, List<Delegate>> Handlers = new ConditionalWeakTable<UIElement, List<Delegate>>();
    }

    public static class RoutedEventExtensions
    {
        public static void AddHandler(this UIElement element, RoutedEvent routedEvent, Delegate handler, bool handledEventsToo)
        {
            // handledEventsToo is ignored: here every added handler is called, with no handled
            // state at all.
            routedEvent.Handlers.GetOrCreateValue(element).Add(handler);
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadTreeView : ItemsControl
    {
        public event EventHandler<RadTreeViewDragEndedEventArgs> PreviewDragEnded;

        public bool IsDragDropEnabled { get; set; }

        // The drop that the mouse makes.
        public void Drop(object item, ItemsControl destination)
        {
            if (this.IsDragDropEnabled)
            {
                DragDropOptions options = new DragDropOptions { Payload = new[] { item }, Status = DragStatus.DropComplete, Destination = destination };
                // Only handlers added on the destination itself run, and only once with
                // DropComplete, while Telerik routes DropInfo through the element tree and also
                // raises it with other statuses.
                foreach (EventHandler<DragDropEventArgs> handler in RadDragAndDropManager.DropInfoEvent.Handlers.GetOrCreateValue(destination))
                {
                    handler(destination, new DragDropEventArgs { Options = options });
                }
                RadTreeViewDragEndedEventArgs e = new RadTreeViewDragEndedEventArgs();
                this.PreviewDragEnded?.Invoke(this, e);
                if (!e.Handled)
                {
                    ((IList)this.ItemsSource).Remove(item);
                    ((IList)destination.ItemsSource).Add(item);
                }
            }
        }
    }
}

namespace Telerik.Windows.Controls.DragDrop
{
    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DropInfoEvent = new RoutedEvent();
    }

    public class DragDropEventArgs : EventArgs
    {
        public DragDropOptions Options { get; set; }
    }

    public class DragDropOptions
    {
        public object Payload { get; set; }

        public DragStatus Status { get; set; }

        public FrameworkElement Destination { get; set; }
    }

    public enum DragStatus
    {
        DropComplete
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    public class RadTreeViewDragEndedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}
