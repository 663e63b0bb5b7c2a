namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of devices.
/// </summary>
public enum DeviceType
{
    /// <summary>
    /// Unknown device type.
    /// </summary>
    Unknown,

    /// <summary>
    /// C2X device type.
    /// </summary>
    C2X,

    /// <summary>
    /// Rambler device type.
    /// </summary>
    Rambler,

    /// <summary>
    /// Pax device type.
    /// </summary>
    Pax,

    /// <summary>
    /// Quest device type.
    /// </summary>
    Quest,
    CardReader,
    Headless
}
