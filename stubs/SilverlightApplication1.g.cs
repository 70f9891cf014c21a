// Stand-in for what the Silverlight build writes from the XAML.
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage
    {
        internal RadTreeView treeView1;
        internal RadTreeView treeView2;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/MainPage.xaml", UriKind.Relative));
            this.treeView1 = (RadTreeView)this.FindName("treeView1");
            this.treeView2 = (RadTreeView)this.FindName("treeView2");
        }
    }
}
