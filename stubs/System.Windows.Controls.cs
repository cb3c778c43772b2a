// Stand-in for Silverlight's System.Windows.Controls and System.Windows.Navigation on Windows Phone 7: the
// controls that the app's pages hold and the page and frame bases, with only the members that the app uses.
using System.Collections.Generic;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement { }

    public class ContentControl : Control
    {
        public object Content { get; set; }

        internal override IEnumerable<UIElement> Visuals => Content is UIElement content ? [content] : [];
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<UIElement> Visuals => Children;
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class RowDefinition { }

    public class StackPanel : Panel { }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        // A tap on the button.
        internal void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class Page : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    public class Frame : ContentControl
    {
        readonly Stack<NavigationEventArgs> backStack = new Stack<NavigationEventArgs>();
        NavigationEventArgs current;

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        // Shows a new instance of the page that the app embeds under the uri's path: the class that its x:Class names.
        public bool Navigate(Uri source)
        {
            // Here the page is built and shown before Navigate returns. In Silverlight, Navigate
            // only starts the navigation, and the new page arrives later through Navigated.
            var assembly = Application.Current.GetType().Assembly;
            var xaml = Application.GetXaml(assembly, source);
            if (xaml == null)
            {
                var failed = new NavigationFailedEventArgs(source, new InvalidOperationException($"No XAML was found at the location '{source}'."));
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                    throw failed.Exception;
                return false;
            }
            var pageClass = XDocument.Load(xaml).Root.Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml")).Value;
            var page = (Page)Activator.CreateInstance(assembly.GetType(pageClass, true));
            page.NavigationService = new NavigationService(this);
            if (current != null)
                backStack.Push(current);
            Show(new NavigationEventArgs(page, source));
            return true;
        }

        public void GoBack() => Show(backStack.Pop());

        void Show(NavigationEventArgs e)
        {
            current = e;
            Content = e.Content;
            Navigated?.Invoke(this, e);
        }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        readonly Controls.Frame frame;

        internal NavigationService(Controls.Frame frame) => this.frame = frame;

        public bool Navigate(Uri source) => frame.Navigate(source);
    }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(object content, Uri uri)
        {
            Content = content;
            Uri = uri;
        }

        public object Content { get; }
        public Uri Uri { get; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        internal NavigationFailedEventArgs(Uri uri, Exception exception)
        {
            Uri = uri;
            Exception = exception;
        }

        public Uri Uri { get; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }
}
