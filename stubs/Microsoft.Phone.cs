// Stand-in for the Microsoft.Phone assembly of Windows Phone 7: the phone's frame, page and browser controls
// and the application service, with only the members that the app uses.
using System;
using System.Windows.Controls;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : Frame
    {
        public PhoneApplicationFrame() => Root = this;

        // The frame that the app made last: the one that the phone navigates to the start page.
        internal static PhoneApplicationFrame Root { get; private set; }
    }

    public class PhoneApplicationPage : Page { }

    // Renders and fetches nothing: it only keeps the address that it is sent to.
    public class WebBrowser : Control
    {
        public Uri Source { get; set; }

        public void Navigate(Uri uri) => Source = uri;
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public PhoneApplicationService() => Current = this;

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
#pragma warning disable CS0067 // the phone stand-in never sends the app to the background
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067

        internal void OnLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());

        internal void OnClosing() => Closing?.Invoke(this, new ClosingEventArgs());
    }
}
