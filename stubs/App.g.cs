// Stand-in for obj/App.g.cs, which the Windows Phone XAML compiler generates from App.xaml.
using System;
using System.Windows;

namespace PhoneAppSensorsLogging
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/PhoneApp1;component/App.xaml", UriKind.Relative));
        }
    }
}
