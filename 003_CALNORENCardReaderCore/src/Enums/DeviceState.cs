namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the state of a device.
/// </summary>
public enum DeviceState
{
    /// <summary>
    /// The device is disconnected.
    /// </summary>
    Disconnected,

    /// <summary>
    /// The device is in the process of connecting.
    /// </summary>
    Connecting,

    /// <summary>
    /// The device is connected.
    /// </summary>
    Connected,

    /// <summary>
    /// The device is in the process of disconnecting.
    /// </summary>
    Disconnecting,
    Available,
    DoneSuccessfully
}
