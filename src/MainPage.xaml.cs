/*
 * Fills the first tree view with a fixed two-level sample hierarchy and starts the second one
 * empty. When a drag completes on the second view, a deep copy of the first dragged item is added
 * to that view's collection. The preview drag-end events of both tree views are marked handled, so
 * the copy added here is the only data change this code makes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.TreeView;
using System.Linq;
using System.Collections;
using Telerik.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            treeView1.ItemsSource = new DataItems();
            treeView2.ItemsSource = new ObservableCollection<DataItem>();

            // Passing true registers the handler even for drop info events that were already
            // marked handled.
            treeView2.AddHandler(RadDragAndDropManager.DropInfoEvent, new EventHandler<DragDropEventArgs>(OnDropInfo), true);
            treeView1.PreviewDragEnded += TreeView_PreviewDragEnded;
            treeView2.PreviewDragEnded += TreeView_PreviewDragEnded;
        }

        private void TreeView_PreviewDragEnded(object sender, RadTreeViewDragEndedEventArgs e)
        {
            e.Handled = true;
        }

        void OnDropInfo(object sender, DragDropEventArgs e)
        {
            // Only the DropComplete status changes data; every other status passes through unused.
            ICollection payload = e.Options.Payload as ICollection;

            if (e.Options.Status == DragStatus.DropComplete)
            {
                IEnumerable<DataItem> dataItems = payload.Cast<DataItem>();
                ItemsControl itemsControl = e.Options.Destination as ItemsControl;

                // Only the first payload item is copied, so dropping several items adds just one.
                DataItem item = dataItems.First().CloneDataItem();

                (itemsControl.ItemsSource as ObservableCollection<DataItem>).Add(item);
            }
        }
    }

    public static class MyExtensions
    {
        /// <summary>
        /// Recursively copies the item, giving the copy new Children collections, so the copy and
        /// the original never share a list; cloning "Item 2" yields a copy with children "Item 2.0"
        /// through "Item 2.4".
        /// </summary>
        public static DataItem CloneDataItem(this DataItem originalItem)
        {
            DataItem item = new DataItem();
            item.Name = originalItem.Name;
            foreach (DataItem child in originalItem.Children)
            {
                item.Children.Add(child.CloneDataItem());
            }
            return item;
        }
    }

    public class DataItems : ObservableCollection<DataItem>
    {
        public DataItems()
        {
            // Five top-level items, each with five children, give 25 leaves named like "Item 3.4".
            for (int i = 0; i < 5; i++)
            {
                DataItem item = new DataItem() { Name = string.Format("Item {0}", i) };
                for (int j = 0; j < 5; j++)
                {
                    DataItem childItem = new DataItem() { Name = string.Format("Item {0}.{1}", i, j) };
                    item.Children.Add(childItem);
                }
                this.Add(item);
            }
        }
    }

    public class DataItem
    {
        public DataItem()
        {
            // Children is never null after construction, so callers add to it without checking.
            this.Children = new ObservableCollection<DataItem>();
        }

        public string Name { get; set; }

        public ObservableCollection<DataItem> Children { get; set; }
    }
}
