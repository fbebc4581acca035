// Stand-in for the phone's part: it starts App, opens the page that Properties/WMAppManifest.xml names, and takes
// each typed line as the user's tap on the button of that content (Save, Read) or as an accelerometer reading
// ("0.12 -0.5 -9.81"). After each line it prints what the page shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Devices.Sensors;
using Microsoft.Phone.Shell;
using PhoneAppSensorsLogging;

public static class PhoneHost
{
    public static App Start()
    {
        App app = new App();
        PhoneApplicationService.Current.Launch();
        string page = Application.Xml("WMAppManifest.xml").Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
        app.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative));
        return app;
    }

    static void Main()
    {
        List<UIElement> elements = Elements((UIElement)Start().RootFrame.Content, new List<UIElement>());
        Show(elements);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Button button = elements.OfType<Button>().FirstOrDefault(b => line.Equals(b.Content));
            string[] values = line.Split(' ');
            double[] reading = new double[3];
            // Feed raises ReadingChanged on this thread, so the page has updated before Show runs,
            // whereas a phone's accelerometer raises it on a background thread.
            if (button != null)
                button.Tap();
            else if (values.Length == 3 && Enumerable.Range(0, 3).All(i => double.TryParse(values[i], NumberStyles.Float, CultureInfo.InvariantCulture, out reading[i])))
                Accelerometer.Feed(reading[0], reading[1], reading[2]);
            else
                Console.WriteLine("Type a button's content or a reading such as 0.12 -0.5 -9.81");
            Show(elements);
        }
        PhoneApplicationService.Current.Close();
    }

    static List<UIElement> Elements(UIElement element, List<UIElement> elements)
    {
        elements.Add(element);
        if (element is UserControl)
            Elements(((UserControl)element).Content, elements);
        if (element is Canvas)
            foreach (UIElement child in ((Canvas)element).Children)
                Elements(child, elements);
        return elements;
    }

    static void Show(List<UIElement> elements)
    {
        Console.WriteLine();
        foreach (UIElement element in elements)
        {
            if (element is TextBlock)
                Console.WriteLine(((TextBlock)element).Text);
            if (element is Button)
                Console.WriteLine("[" + ((Button)element).Content + "]");
            if (element is ListBox)
                foreach (object item in ((ListBox)element).Items)
                    Console.WriteLine("  " + item);
        }
    }
}
