/*
 * Describes the Quest reader as a headless NFC device with a fixed name and identifier that starts
 * out available; it has only these settable defaults and no behaviour.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.Quest;

public class QuestDevice : IDevice
{
    public string Name { get; set; } = "Quest";
    public DeviceState State { get; set; } = DeviceState.Available;
    public string Identifier { get; set; } = "6b2e4a47-8580-4146-af7f-f68b81717586";
    public DeviceInfo DeviceInfo { get; set; } = new DeviceInfo();
    public ConnectionType ConnectionType { get; set; } = ConnectionType.Nfc;
    public DeviceType DeviceType { get; set; } = DeviceType.Headless;
}
