// Stand-in for System.Windows of Silverlight for Windows Phone 7.1, which these machines lack:
// the application object, elements with a DataContext, resources and data templates.
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Current = this;
        }

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public UIElement RootVisual { get; set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>What the phone does with an exception that escapes the app: true when a handler marked it handled.</summary>
        public bool RaiseUnhandledException()
        {
            var args = new ApplicationUnhandledExceptionEventArgs();
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>The phone SDK generates this from App.xaml.</summary>
        protected void InitializeComponent()
        {
            Xaml.InitializeComponent(this);
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Xaml.Load(component, resourceLocator);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        public object DataContext { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    /// <summary>Keeps its XAML and builds a new element from it for each item.</summary>
    public class DataTemplate
    {
        private readonly XElement _content;
        private readonly object _root;

        internal DataTemplate(XElement content, object root)
        {
            _content = content;
            _root = root;
        }

        internal UIElement LoadContent(object item)
        {
            return (UIElement)Xaml.Build(_content, _root, item);
        }
    }
}
