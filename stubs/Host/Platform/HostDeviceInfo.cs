// Stand-in for Xamarin.Forms' Android device info (Device.Info): the screen Xamarin.Essentials' DeviceDisplay reports.
using Xamarin.Essentials;
using Xamarin.Forms;
using DeviceOrientation = Xamarin.Forms.Internals.DeviceOrientation;

namespace SELROZO.Anywhere.Host
{
    public class HostDeviceInfo : Xamarin.Forms.Internals.DeviceInfo
    {
        public HostDeviceInfo()
        {
            var display = DeviceDisplay.MainDisplayInfo;
            PixelScreenSize = new Size(display.Width, display.Height);
            ScalingFactor = display.Density;
            ScaledScreenSize = new Size(display.Width / display.Density, display.Height / display.Density);
            // Orientation is read once here and never updated, unlike Android, where it follows
            // configuration changes.
            CurrentOrientation = display.Width > display.Height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize { get; }

        public override Size ScaledScreenSize { get; }

        public override double ScalingFactor { get; }
    }
}
