// Stand-in for the phone that runs the app: a console that launches it, prints the current page and taps
// the button whose x:Name is typed; `back` is the phone's Back key, and on the first page it closes the app.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    public static class Emulator
    {
        static int Main() => Run(Console.In, Console.Out);

        public static int Run(TextReader input, TextWriter output)
        {
            var assembly = typeof(Emulator).Assembly;
            var app = (Application)Activator.CreateInstance(assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(Application))));
            var frame = PhoneApplicationFrame.Root;
            var manifest = XDocument.Load(assembly.GetManifestResourceStream("WMAppManifest.xml"));
            var start = new Uri("/" + manifest.Descendants("DefaultTask").Single().Attribute("NavigationPage").Value, UriKind.Relative);

            // Runs one thing that the user did; what it throws goes to Application.UnhandledException and,
            // left unhandled there, ends the app.
            bool Step(Action action)
            {
                try
                {
                    action();
                }
                catch (Exception e) when (app.OnUnhandledException(e)) { }
                catch (Exception e)
                {
                    output.WriteLine($"unhandled exception: {e.Message}");
                    return false;
                }
                return true;
            }

            if (!Step(() => { PhoneApplicationService.Current.OnLaunching(); frame.Navigate(start); }))
                return 1;
            Print(app.RootVisual, output);
            for (var line = input.ReadLine(); line != null && (line != "back" || frame.CanGoBack); line = input.ReadLine())
            {
                if (!Step(line == "back" ? frame.GoBack : () => Tap(frame, line, output)))
                    return 1;
                Print(app.RootVisual, output);
            }
            return Step(PhoneApplicationService.Current.OnClosing) ? 0 : 1;
        }

        static void Tap(Frame frame, string name, TextWriter output)
        {
            if ((frame.Content as FrameworkElement)?.FindName(name) is Button button)
                button.OnClick();
            else
                output.WriteLine($"This page has no button {name}.");
        }

        // Prints the screen: the visible elements in order, then a blank line.
        static void Print(UIElement screen, TextWriter output)
        {
            Show(screen, output);
            output.WriteLine();
        }

        static void Show(UIElement element, TextWriter output)
        {
            if (element == null || element.Visibility == Visibility.Collapsed)
                return;
            var shown = element switch
            {
                TextBlock text => text.Text,
                Button button => $"[{button.Name}] {button.Content}",
                WebBrowser browser => $"browser: {browser.Source}",
                _ => null
            };
            if (shown != null)
                output.WriteLine(shown);
            foreach (var inner in element.Visuals)
                Show(inner, output);
        }
    }
}
