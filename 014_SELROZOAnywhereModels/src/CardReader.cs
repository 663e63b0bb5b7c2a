/*
 * Describes a configured card reader: connection settings such as address, port, Bluetooth name,
 * terminal ID and QuestAPIKey, plus a live IDevice handle. The Internal* properties read through
 * Device with null-safe access, which gives callers a value or a fallback even when Device is
 * null.
 */
using Newtonsoft.Json;
using SELROZO.Anywhere.Core;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;

namespace SELROZO.Anywhere.Models
{
    public class CardReader : Notifier
    {
        private string _bluetoothName;

        /// <summary>
        /// Device is runtime-only. JsonIgnore keeps it out of serialized data, so after
        /// deserialization it is null until assigned.
        /// </summary>
        [JsonIgnore]
        public IDevice Device { get; set; }

        public string Name { get; set; }

        public bool IsBluetooth { get; set; }

        public bool IsExternal { get; set; }

        public string Address { get; set; }

        public int Port { get; set; }

        public bool IsQuest { get; set; }

        public string TerminalID { get; set; }

        public string QuestAPIKey { get; set; }

        public string BluetoothName
        {
            get => _bluetoothName;
            // BluetoothName is the only property here routed through SetProperty with a backing
            // field.
            set => SetProperty(ref _bluetoothName, value);
        }

        // Wrapper around Device.Name which will be null if someone sets the Device to null after init. 
        // Makes using this class a bit easier
        public string InternalDeviceName => Device?.Name;
        /// <summary>
        /// Null when Device is null, as with InternalDeviceName.
        /// </summary>
        public string InternalDeviceIdentifier => Device?.Identifier;
        /// <summary>
        /// Falls back to DeviceType.Unknown when there is no device. The next line likewise falls
        /// back to ConnectionType.None.
        /// </summary>
        public DeviceType InternalDeviceType => Device?.DeviceType ?? DeviceType.Unknown;
        public ConnectionType InternalConnectionType => Device?.ConnectionType ?? ConnectionType.None;
    }
}
