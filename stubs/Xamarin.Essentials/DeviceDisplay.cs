// Stand-in for Xamarin.Essentials.DeviceDisplay (the served package's net build throws). This machine's console has no
// screen the app draws on, so the display is the one the DEVICE_DISPLAY environment variable names, as
// "<width>x<height>@<density>" in pixels (e.g. 1920x1200@1.5); unset, a tablet's 1920x1200@1.5 or, for the Phone
// idiom, a phone's 1080x1920@2.5.
using System.Globalization;

namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public const string DisplayVariable = "DEVICE_DISPLAY";

        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var value = System.Environment.GetEnvironmentVariable(DisplayVariable);
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = DeviceInfo.Idiom == DeviceIdiom.Phone ? "1080x1920@2.5" : "1920x1200@1.5";
                }

                var sizeAndDensity = value.Split('@');
                var size = sizeAndDensity[0].Split('x', 'X');
                var density = sizeAndDensity.Length > 1 ? double.Parse(sizeAndDensity[1], CultureInfo.InvariantCulture) : 1.0;
                return new DisplayInfo(
                    double.Parse(size[0], CultureInfo.InvariantCulture),
                    double.Parse(size[1], CultureInfo.InvariantCulture),
                    density);
            }
        }
    }
}
