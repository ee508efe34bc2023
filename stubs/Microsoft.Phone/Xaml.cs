// Stand-in for the XAML loading of Silverlight for Windows Phone 7.1, which these machines lack. It
// reads the subset that the app's XAML uses: elements of the presentation namespace and of
// clr-namespace namespaces, events, string properties, {StaticResource Key}, {Binding Path} and
// {Binding Path, Source={StaticResource Key}} read once when built, x:Key resources, property
// elements, content and data templates.
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>The XAML that an assembly embeds under this path, or null.</summary>
        internal static XElement Open(Assembly assembly, string path)
        {
            using (var stream = assembly.GetManifestResourceStream(path.TrimStart('/')))
            {
                return stream == null ? null : XElement.Load(stream);
            }
        }

        internal static void InitializeComponent(object component)
        {
            var type = component.GetType();
            Application.LoadComponent(component, new Uri(
                "/" + type.Assembly.GetName().Name + ";component/" + type.Name + ".xaml", UriKind.Relative));
        }

        /// <summary>Loads "/Assembly;component/Path" into the component, which is its root element.</summary>
        internal static void Load(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Fill(component, Open(Assembly.Load(parts[0]), parts[1]), component, null);
        }

        internal static object Build(XElement element, object root, object dataContext)
        {
            var target = Activator.CreateInstance(TypeOf(element.Name, root));
            Fill(target, element, root, dataContext);
            return target;
        }

        private static void Fill(object target, XElement element, object root, object dataContext)
        {
            var type = target.GetType();
            // Namespaced attributes such as x:Name are skipped, so here they set nothing, while
            // the XAML that the phone SDK generates assigns a field for each named element.
            foreach (var attribute in element.Attributes()
                .Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None)
                .OrderBy(a => a.Name.LocalName != "DataContext"))
            {
                var name = attribute.Name.LocalName;
                var handler = type.GetEvent(name);
                if (handler != null)
                {
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, root, attribute.Value));
                    continue;
                }
                var value = Value(attribute.Value, dataContext);
                type.GetProperty(name).SetValue(target, value);
                if (name == "DataContext")
                {
                    dataContext = value;
                }
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot > 0)
                {
                    var property = type.GetProperty(child.Name.LocalName.Substring(dot + 1));
                    foreach (var item in child.Elements())
                    {
                        Put(target, property, item, root, dataContext);
                    }
                }
                else
                {
                    // The content property is picked by these names in this order, whereas
                    // Silverlight uses the property that the type declares as its content
                    // property.
                    Put(target, type.GetProperty("Children") ?? type.GetProperty("Items") ?? type.GetProperty("Content"),
                        child, root, dataContext);
                }
            }
        }

        /// <summary>Sets the property to the child, or adds the child to the list or dictionary it holds.</summary>
        private static void Put(object target, PropertyInfo property, XElement child, object root, object dataContext)
        {
            var value = child.Name.LocalName == "DataTemplate"
                ? new DataTemplate(child.Elements().First(), root)
                : Build(child, root, dataContext);
            var current = property.GetValue(target);
            if (current is ResourceDictionary resources)
            {
                resources[(string)child.Attribute(X + "Key")] = value;
            }
            else if (current is IList list)
            {
                list.Add(value);
            }
            else
            {
                property.SetValue(target, value);
            }
        }

        private static object Value(string text, object dataContext)
        {
            if (text.StartsWith("{StaticResource "))
            {
                // Only the application's resources are searched, whereas Silverlight looks first
                // in the resources of the element and its parents and only then in the
                // application's.
                return Application.Current.Resources[text.Substring(16, text.Length - 17)];
            }
            if (text.StartsWith("{Binding "))
            {
                var parts = text.Substring(9, text.Length - 10).Split(", Source=");
                var source = parts.Length > 1 ? Value(parts[1], dataContext) : dataContext;
                return source?.GetType().GetProperty(parts[0]).GetValue(source);
            }
            return text;
        }

        private static Type TypeOf(XName name, object root)
        {
            if (name.NamespaceName == Presentation)
            {
                var assembly = typeof(Application).Assembly;
                return assembly.GetType("System.Windows." + name.LocalName)
                    ?? assembly.GetType("System.Windows.Controls." + name.LocalName);
            }
            var parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(";assembly=");
            var source = parts.Length > 1 ? Assembly.Load(parts[1]) : root.GetType().Assembly;
            return source.GetType(parts[0] + "." + name.LocalName);
        }
    }
}
