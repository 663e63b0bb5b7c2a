/*
 * A settable IDevice; whatever is stored, ConnectionType always reports Bluetooth and DeviceType
 * always Unknown.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader.Core.Models
{
    public class GenericDevice : IDevice
    {
        public string Name { get; set; }
        public DeviceState State { get; set; }
        public string? Identifier { get; set; }
        public DeviceInfo? DeviceInfo { get; set; }
        public ConnectionType ConnectionType => ConnectionType.Bluetooth;
        public DeviceType DeviceType => DeviceType.Unknown;
    }
}
