// Stand-in for Xamarin.Essentials.DeviceIdiom: the kind of device (phone, tablet...).
namespace Xamarin.Essentials
{
    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        private readonly string _deviceIdiom;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");

        /// <summary>
        /// Only Phone and Tablet are defined in this stub; Xamarin.Essentials also defines Desktop,
        /// TV, Watch and Unknown.
        /// </summary>
        public static DeviceIdiom Tablet { get; } = new DeviceIdiom("Tablet");

        internal DeviceIdiom(string deviceIdiom) => _deviceIdiom = deviceIdiom;

        public bool Equals(DeviceIdiom other) => string.Equals(_deviceIdiom, other._deviceIdiom, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);

        public override int GetHashCode() => _deviceIdiom?.GetHashCode() ?? 0;

        public override string ToString() => _deviceIdiom ?? string.Empty;

        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);

        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);
    }
}
