// Stand-in for Xamarin.Essentials.DevicePlatform: the name of the operating system the app runs on.
namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string _platform;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        /// <summary>
        /// Only Android and iOS are defined in this stub; Xamarin.Essentials also defines UWP,
        /// macOS, tvOS, watchOS, Tizen and Unknown.
        /// </summary>
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        private DevicePlatform(string platform) => _platform = platform;

        public bool Equals(DevicePlatform other) => string.Equals(_platform, other._platform, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _platform?.GetHashCode() ?? 0;

        public override string ToString() => _platform ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }
}
