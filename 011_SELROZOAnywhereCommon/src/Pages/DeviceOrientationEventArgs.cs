/*
 * Wraps a DeviceOrientation in EventArgs; the value is set once in the constructor and is
 * read-only afterwards.
 */
using System;

namespace SELROZO.Anywhere.Common.Pages
{
    public class DeviceOrientationEventArgs : EventArgs
    {
        public DeviceOrientationEventArgs(DeviceOrientation orientation)
        {
            Orientation = orientation;
        }

        public DeviceOrientation Orientation { get; }
    }
}
