/*
 * Plain property bag implementing IDevice; PAXReaderProvider creates one as CurrentDevice after
 * terminal initialization returns a serial number, which becomes Identifier.
 */
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader.Devices.PAX;
public class PAXDevice : IDevice
{
    public string Name { get; set; }
    public DeviceState State { get; set; }
    public string Identifier { get; set; }
    public DeviceInfo DeviceInfo { get; set; }
    public ConnectionType ConnectionType { get; set; }
    public DeviceType DeviceType { get; set; }
}
