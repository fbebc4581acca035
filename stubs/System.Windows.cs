// Stand-in for Silverlight's System.Windows on Windows Phone 7.1: only what PhoneApp1's files and XAML use.
// Nothing is drawn. Application.LoadComponent is the XAML loader: it builds the elements of the app's
// embedded .xaml, registers their x:Name and hooks their events to the component's methods.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Build(component, Xml(resourceLocator.OriginalString), component);
        }

        // Reads the embedded file that the uri ends with, as "/PhoneApp1;component/MainPage.xaml" names MainPage.xaml.
        internal static XElement Xml(string uri)
        {
            return XElement.Load(typeof(Application).Assembly.GetManifestResourceStream(uri.Substring(uri.LastIndexOf('/') + 1)));
        }

        static object Build(object component, XElement xaml, object element)
        {
            if (element == null)
            {
                // The default xmlns holds the controls; clr-namespace:N;assembly=A holds N.
                string ns = xaml.Name.NamespaceName;
                element = Activator.CreateInstance(Type.GetType((ns.StartsWith("clr-namespace:") ? ns.Substring(14, ns.IndexOf(';') - 14) : "System.Windows.Controls") + "." + xaml.Name.LocalName));
            }
            Type type = element.GetType();
            foreach (XAttribute attribute in xaml.Attributes())
            {
                // Property values are set as raw strings, with no type converter as Silverlight's
                // XAML parser uses.
                string name = attribute.Name.LocalName;
                EventInfo handler = type.GetEvent(name);
                // Attributes that only lay out or style have no property here and are skipped.
                if (name == "Name")
                    ((FrameworkElement)component).names.Add(attribute.Value, element);
                else if (handler != null)
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else if (type.GetProperty(name) != null)
                    type.GetProperty(name).SetValue(element, attribute.Value);
            }
            foreach (XElement child in xaml.Elements())
            {
                // A property element, such as Application.ApplicationLifetimeObjects, adds its elements to that list.
                string[] property = child.Name.LocalName.Split('.');
                if (property.Length == 2)
                    foreach (XElement item in child.Elements())
                        ((IList)type.GetProperty(property[1]).GetValue(element)).Add(Build(component, item, null));
                else if (element is Canvas)
                    ((Canvas)element).Children.Add((UIElement)Build(component, child, null));
                else
                    ((UserControl)element).Content = (UIElement)Build(component, child, null);
            }
            return element;
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        // There is one thread here, so the action runs at once.
        public void BeginInvoke(Action a)
        {
            a();
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            // An unknown name throws KeyNotFoundException here, unlike Silverlight's FindName,
            // which returns null.
            return names[name];
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Canvas : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class TextBlock : FrameworkElement
    {
        /// <summary>
        /// Text starts null here; Silverlight's TextBlock starts with an empty string.
        /// </summary>
        public string Text { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        // The user's tap.
        public void Tap()
        {
            Click(this, new RoutedEventArgs());
        }
    }

    public class ListBox : FrameworkElement
    {
        public List<object> Items { get; } = new List<object>();
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
