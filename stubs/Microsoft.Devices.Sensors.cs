// Stand-in for the phone's accelerometer (Microsoft.Devices.Sensors on Windows Phone 7.1). Its readings come from
// outside, as the emulator's accelerometer tool feeds a phone: Feed hands one to every started Accelerometer.
using System;
using System.Collections.Generic;

namespace Microsoft.Devices.Sensors
{
    public class Accelerometer
    {
        static List<Accelerometer> started = new List<Accelerometer>();

        public event EventHandler<AccelerometerReadingEventArgs> ReadingChanged;

        /// <summary>
        /// No Stop here; the phone's Start can throw AccelerometerFailedException.
        /// </summary>
        public void Start()
        {
            started.Add(this);
        }

        public static void Feed(double x, double y, double z)
        {
            foreach (Accelerometer accelerometer in started)
                accelerometer.ReadingChanged(accelerometer, new AccelerometerReadingEventArgs { X = x, Y = y, Z = z });
        }
    }

    public class AccelerometerReadingEventArgs : EventArgs
    {
        public double X { get; internal set; }

        public double Y { get; internal set; }

        public double Z { get; internal set; }
    }
}
