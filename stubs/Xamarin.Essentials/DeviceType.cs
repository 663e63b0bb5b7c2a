// Stand-in for Xamarin.Essentials.DeviceType: whether the app runs on real hardware or an emulator.
namespace Xamarin.Essentials
{
    public enum DeviceType
    {
        Unknown = 0,
        Physical = 1,
        Virtual = 2
    }
}
