namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of connections.
/// </summary>
public enum ConnectionType
{
    /// <summary>
    /// Unknown connection type.
    /// </summary>
    Unknown,

    /// <summary>
    /// Audio connection type.
    /// </summary>
    Audio,

    /// <summary>
    /// Bluetooth connection type.
    /// </summary>
    Bluetooth,

    /// <summary>
    /// Serial connection type.
    /// </summary>
    Serial,

    /// <summary>
    /// USB connection type.
    /// </summary>
    Usb,

    /// <summary>
    /// Network connection type.
    /// </summary>
    Network,
    Nfc,
    Socket,
    None
}
