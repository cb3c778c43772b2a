// Stand-in for Silverlight's System.Windows on Windows Phone 7: the application object with its XAML loader,
// and the element bases, with only the members that the app uses. Nothing is laid out or drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application() => Current = this;

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Raises UnhandledException and tells whether a handler marked the exception handled.
        internal bool OnUnhandledException(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs(exception, false);
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        // Builds the element tree of the .xaml that the component's assembly embeds under the uri's path.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Fill(component, XDocument.Load(GetXaml(component.GetType().Assembly, resourceLocator)).Root, component);
        }

        // The .xaml that the assembly embeds under the uri's path, or null where it holds none.
        internal static IO.Stream GetXaml(Assembly assembly, Uri uri) => assembly.GetManifestResourceStream(uri.OriginalString.TrimStart('/'));

        // Sets the element's attributes on target and adds its children; event handlers are the component's methods.
        static void Fill(object target, XElement element, object component)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                var property = type.GetProperty(name);
                if (type.GetEvent(name) is EventInfo handler)
                {
                    var method = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new MissingMethodException(component.GetType().FullName, attribute.Value);
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, method));
                }
                else if (property?.CanWrite == true)
                    property.SetValue(target, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, attribute.Value) : attribute.Value);
            }
            foreach (var child in element.Elements())
            {
                var propertyElement = child.Name.LocalName.Split('.');
                if (propertyElement.Length == 2)
                    foreach (var item in child.Elements())
                        (type.GetProperty(propertyElement[1])?.GetValue(target) as IList)?.Add(Create(item, component));
                else if (target is Panel panel)
                    panel.Children.Add((UIElement)Create(child, component));
                else
                    type.GetProperty("Content").SetValue(target, Create(child, component));
            }
        }

        static object Create(XElement element, object component)
        {
            // The presentation namespace is System.Windows.Controls; clr-namespace:X;assembly=Y is X.
            var space = element.Name.NamespaceName;
            var name = (space.StartsWith("clr-namespace:") ? space.Substring(14).Split(';')[0] : "System.Windows.Controls") + "." + element.Name.LocalName;
            var created = Activator.CreateInstance(typeof(Application).Assembly.GetType(name, true));
            Fill(created, element, component);
            return created;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public enum Visibility { Visible, Collapsed }

    public class RoutedEventArgs : EventArgs { }

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        // The elements directly inside this one, in order.
        internal virtual IEnumerable<UIElement> Visuals => [];
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }

        public object FindName(string name) =>
            Name == name ? this : Visuals.OfType<FrameworkElement>().Select(v => v.FindName(name)).FirstOrDefault(found => found != null);
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Ink { }

namespace System.Windows.Media.Animation { }
