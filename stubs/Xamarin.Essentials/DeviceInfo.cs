// Stand-in for Xamarin.Essentials.DeviceInfo (the served package's net build throws). This machine is real hardware,
// so DeviceType is Physical (the app then uses the card reader and printer it is set up with). The app is the Android
// build, run by stubs/Host in place of the Android head, so Platform is Android. The idiom comes from the DEVICE_IDIOM
// environment variable (Phone or Tablet; the host's --idiom option sets it), Tablet when unset.
namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public const string IdiomVariable = "DEVICE_IDIOM";

        public static DevicePlatform Platform => DevicePlatform.Android;

        public static DeviceType DeviceType => DeviceType.Physical;

        public static DeviceIdiom Idiom
        {
            get
            {
                var idiom = System.Environment.GetEnvironmentVariable(IdiomVariable);
                if (string.Equals(idiom, "Phone", StringComparison.OrdinalIgnoreCase))
                {
                    return DeviceIdiom.Phone;
                }

                if (string.IsNullOrWhiteSpace(idiom) || string.Equals(idiom, "Tablet", StringComparison.OrdinalIgnoreCase))
                {
                    return DeviceIdiom.Tablet;
                }

                return new DeviceIdiom(idiom.Trim());
            }
        }
    }
}
