/*
 * Holds the settable properties (name, state, identifier, device info, connection type) of a card
 * reader reached over Bluetooth, together with the Android BluetoothDevice behind it, and reports
 * Audio as its fixed device type.
 */
using Android.Bluetooth;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X
{
    public class C2XDevice : IAudioDevice, IDevice, IBluetoothDevice<BluetoothDevice>
    {
        public string Name { get; set; }
        public DeviceState State { get; set; }
        public string Identifier { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
        public virtual ConnectionType ConnectionType { get; set; }
        public DeviceType DeviceType => DeviceType.Audio;
        public BluetoothDevice BluetoothDevice { get; set; }
     
    }

}
