// Stand-in for Microsoft.Phone on Windows Phone 7.1: the page, the frame that opens it and the application
// service whose lifetime events App.xaml hooks. Only what PhoneApp1 uses.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : UserControl
    {
    }

    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Creates the page that the XAML at the uri names in x:Class and shows it.
        public void Navigate(Uri source)
        {
            // Navigate here is void and runs at once, raising Navigated before it returns; the
            // phone's returns bool and navigates later.
            XElement xaml = Application.Xml(source.OriginalString);
            Content = Activator.CreateInstance(Type.GetType(xaml.Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml")).Value));
            Navigated(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        internal void Launch()
        {
            Launching(this, new LaunchingEventArgs());
        }

        internal void Close()
        {
            Closing(this, new ClosingEventArgs());
        }
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
