// Stand-in for the Silverlight plug-in: starts App, drops the named items on treeView2, prints both trees.
using System;
using System.Linq;
using Telerik.Windows.Controls;

namespace SilverlightApplication1
{
    public static class Plugin
    {
        public static void Main(string[] args)
        {
            App app = new App();
            app.Start();
            MainPage page = (MainPage)app.RootVisual;
            foreach (string name in args)
            {
                DataItem item = page.treeView1.ItemsSource.Cast<DataItem>().FirstOrDefault(i => i.Name == name);
                app.Run(() => page.treeView1.Drop(item, page.treeView2));
            }
            foreach (RadTreeView tree in new[] { page.treeView1, page.treeView2 })
            {
                Console.WriteLine(string.Join("; ", tree.ItemsSource.Cast<DataItem>().Select(i => i.Name + ": " + string.Join(", ", i.Children.Select(c => c.Name)))));
            }
        }
    }
}
