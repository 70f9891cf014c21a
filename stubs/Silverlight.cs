// Stand-in for the Silverlight 5 runtime: nothing is drawn; Mono's System.Xaml reads the XAML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using System.Xaml;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; internal set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        /// <summary>
        /// This stub never raises Exit, while Silverlight raises it when the application shuts
        /// down.
        /// </summary>
        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Dictionary<object, object> Resources { get; set; }

        public UIElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlXmlReader reader = new XamlXmlReader(component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.Split('/').Last()), new StubSchemaContext());
            XamlObjectWriter writer = new XamlObjectWriter(reader.SchemaContext, new XamlObjectWriterSettings { RootObjectInstance = component });
            XamlServices.Transform(reader, writer);
            if (component is FrameworkElement element)
            {
                element.NameScope = writer.RootNameScope;
            }
        }

        // The plug-in runs the application's code here.
        public void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }

        public void Start()
        {
            this.Run(() => this.Startup?.Invoke(this, new StartupEventArgs()));
        }

        // Mono's reader takes every type by its name from this assembly.
        private class StubSchemaContext : XamlSchemaContext
        {
            /// <summary>
            /// The XAML namespace is ignored, and a name that matches no type here gives object;
            /// Silverlight's parser maps each xmlns to its assemblies and fails on an unknown type.
            /// </summary>
            protected override XamlType GetXamlType(string xamlNamespace, string name, params XamlType[] typeArguments)
            {
                return this.GetXamlType(typeof(Application).Assembly.GetTypes().FirstOrDefault(t => t.Name == name) ?? typeof(object));
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        public void BeginInvoke(Action action)
        {
            // The action runs at once on the caller's thread, while Silverlight's BeginInvoke
            // queues it to run later on the UI thread.
            action();
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        public Dictionary<object, object> Resources { get; set; } = new Dictionary<object, object>();

        internal INameScope NameScope { get; set; }

        public object FindName(string name)
        {
            return this.NameScope.FindName(name);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    // The hosting page: its script goes to the error output.
    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            // Always returns null, where Silverlight returns the result of the script the browser
            // ran.
            return null;
        }
    }
}

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    [ContentProperty("Children")]
    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; set; } = new List<UIElement>();

        public List<object> ColumnDefinitions { get; set; } = new List<object>();
    }

    public class ItemsControl : FrameworkElement
    {
        public System.Collections.IEnumerable ItemsSource { get; set; }
    }
}
