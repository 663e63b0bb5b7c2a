// Stand-in for 004's C2XDevice (a C2X/C3X reader as the Android SDK reports it): the device the stand-in reader lists
// in a scan and connects to. The Android BluetoothDevice it wrapped has no counterpart here.
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X
{
    public class C2XDevice : IAudioDevice, IDevice
    {
        public string Name { get; set; }
        public DeviceState State { get; set; }
        public string Identifier { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
        public virtual ConnectionType ConnectionType { get; set; }
        public DeviceType DeviceType => DeviceType.C2X;
    }
}
