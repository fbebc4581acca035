using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Diagnostics;
using Microsoft.Devices.Sensors;
using System.IO.IsolatedStorage;
using System.IO;

namespace PhoneAppSensorsLogging
{
    public partial class MainPage : PhoneApplicationPage
    {
        // An array to store the last accelerometer reading
        double[] lastAccelerometerReading = new double[3];

        // The Accelerometer class.
        Accelerometer accelerometer;

        // The isolated storage for this application.
        IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();

        // The file name used for storing the accelerometer values.
        string fileName = "accelerometer.txt";
        
        public MainPage()
        {
            InitializeComponent();

            // Disable display of the frame rate counters.
            App.Current.Host.Settings.EnableFrameRateCounter = false;

            // If the file doesn't exist, create it.
            if (!storage.FileExists(fileName))
            {
                // CreateFile returns an open stream. Closing it at once keeps the file from
                // staying open while Save and Read reopen it.
                storage.CreateFile(fileName).Close();
            }

            // Create a new instance of the Accelerometer class.
            accelerometer = new Accelerometer();

            // Call the ReadingChanged event handler when the Accelerometer class detects a movement.
            accelerometer.ReadingChanged += new EventHandler<AccelerometerReadingEventArgs>(accelerometer_ReadingChanged);

            // Start Accelerometer monitoring.
            accelerometer.Start();
        }

        // The event handler called when the Accelerometer class detects a movement.
        private void accelerometer_ReadingChanged(object sender,
                AccelerometerReadingEventArgs e)
        {
            // Store the new accelerometer values.
            lastAccelerometerReading[0] = e.X;
            lastAccelerometerReading[1] = e.Y;
            lastAccelerometerReading[2] = e.Z;

            // Update the UI with the new accelerometer values.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // ReadingChanged is raised off the UI thread, so the text block is updated through
                // the dispatcher. The lambda reads e, not the shared array. "0.0" rounds to one
                // decimal, so 0.96 shows as "1.0".
                textBlockAccelerometer.Text = "X:  " + e.X.ToString("0.0") + Environment.NewLine +
                                              "Y:  " + e.Y.ToString("0.0") + Environment.NewLine + 
                                              "Z:  " + e.Z.ToString("0.0");                    
            });
        }

        // The event handler called when the Save button is pressed.
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // If the file exists, append the last accelerometer values.
            if (storage.FileExists(fileName))
            {
                // Only IsolatedStorageException is caught. Any other exception from opening or
                // writing propagates out of the click handler.
                try
                {

                    // Append opens at the end of the file, so each press adds one line after the
                    // earlier ones.
                    using (StreamWriter writeFile = new StreamWriter(
                                    storage.OpenFile(fileName, FileMode.Append, FileAccess.Write)))
                    {
                        // This writes the last stored reading. Before any reading arrives the
                        // array is all zeros. For example, (0.04, -0.96, 0.12) is written as "X:
                        // 0.0, Y: -1.0, Z: 0.1".
                        writeFile.WriteLine("X: " + lastAccelerometerReading[0].ToString("0.0") +
                                          ", Y: " + lastAccelerometerReading[1].ToString("0.0") + 
                                          ", Z: " + lastAccelerometerReading[2].ToString("0.0"));
                        writeFile.Flush();
                        writeFile.Close();
                    }
                }
                catch (IsolatedStorageException ex)
                {
                    // Failures are only written to debug output, and the user gets no message.
                    Debug.WriteLine(ex.StackTrace);
                }
            }
        }

        // The event handler called when the Read button is pressed.
        private void buttonRead_Click(object sender, RoutedEventArgs e)
        {
            // Clear the accelerometer values stored in the listbox.
            listBoxSensorValues.Items.Clear();

            // If the file exists, read and show each saved accelerometer value.
            if (storage.FileExists(fileName))
            {
                try
                {
                    using (StreamReader readFile = new StreamReader(
                                        storage.OpenFile(fileName, FileMode.Open, FileAccess.Read)))
                    {
                        // Each saved line becomes one list item. An empty file leaves the list
                        // empty, since it was cleared above.
                        while (!readFile.EndOfStream)
                        {

                            // Add the read value to the list.
                            listBoxSensorValues.Items.Add(readFile.ReadLine());
                        }
                        readFile.Close();
                    }
                }
                catch (IsolatedStorageException ex)
                {
                    // Lines added before the failure stay in the list.
                    Debug.WriteLine(ex.StackTrace);
                }
            }
        }
    }
}
