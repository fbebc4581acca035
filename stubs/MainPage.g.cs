// Stand-in for obj/MainPage.g.cs, which the Windows Phone XAML compiler generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace PhoneAppSensorsLogging
{
    public partial class MainPage
    {
        internal Canvas canvas;
        internal TextBlock textBlockAccelerometer;
        internal Button buttonSave;
        internal Button buttonRead;
        internal TextBlock textBlock1;
        internal ListBox listBoxSensorValues;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/PhoneApp1;component/MainPage.xaml", UriKind.Relative));
            canvas = (Canvas)FindName("canvas");
            textBlockAccelerometer = (TextBlock)FindName("textBlockAccelerometer");
            buttonSave = (Button)FindName("buttonSave");
            buttonRead = (Button)FindName("buttonRead");
            textBlock1 = (TextBlock)FindName("textBlock1");
            listBoxSensorValues = (ListBox)FindName("listBoxSensorValues");
        }
    }
}
