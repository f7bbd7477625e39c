// Stand-in for Silverlight's System.Windows.Application and the plug-in's start of it: only the
// members that the application and the host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    /// <summary>
    /// An application that the plug-in runs.
    /// </summary>
    public class Application
    {
        private static readonly XNamespace XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// The namespace of each XAML namespace that the application's XAML uses.
        /// </summary>
        private static readonly Dictionary<string, string> ElementNamespaces = new Dictionary<string, string>
        {
            { "http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls." },
            { "http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls." },
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="Application"/> class and makes it the current one.
        /// </summary>
        public Application()
        {
            Current = this;
        }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Reads the embedded XAML that the Uri names ("/Assembly;component/File.xaml") and applies
        /// its elements to the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                AddChildren(component, XElement.Load(stream), component as FrameworkElement);
            }
        }

        /// <summary>
        /// The plug-in's part: creates the application, raises Startup, runs what the dispatcher
        /// holds until it is empty, then raises Exit.
        /// </summary>
        public static void Run(Func<Application> create)
        {
            Offer(() => create());
            Offer(() => Current.Startup?.Invoke(Current, new StartupEventArgs()));
            Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                Offer(queue.Dequeue());
            }

            Offer(() => Current.Exit?.Invoke(Current, EventArgs.Empty));
        }

        /// <summary>
        /// Runs a step; an exception from it is offered to UnhandledException of the current
        /// application, and thrown on if that leaves it unhandled.
        /// </summary>
        private static void Offer(Action step)
        {
            try
            {
                step();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception);
                Current?.UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates the child elements of the XAML element, names them in the scope and adds them to
        /// the parent: a Grid's children go into Children, a UserControl's child becomes its Content.
        /// </summary>
        private static void AddChildren(object parent, XElement xaml, FrameworkElement scope)
        {
            foreach (XElement child in xaml.Elements())
            {
                Type type = typeof(Application).Assembly.GetType(ElementNamespaces[child.Name.NamespaceName] + child.Name.LocalName, true);
                UIElement element = (UIElement)Activator.CreateInstance(type);
                string name = (string)child.Attribute(XamlNamespace + "Name");
                if (name != null)
                {
                    scope.Names[name] = element;
                }

                if (parent is Grid grid)
                {
                    grid.Children.Add(element);
                }
                else
                {
                    ((UserControl)parent).Content = element;
                }

                AddChildren(element, child, scope);
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// The running application's deployment, which holds its dispatcher.
    /// </summary>
    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }
}
