namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different power sources.
/// </summary>
public enum PowerSource
{
    /// <summary>
    /// Unknown power source.
    /// </summary>
    Unknown,

    /// <summary>
    /// USB power source.
    /// </summary>
    Usb,

    /// <summary>
    /// Wireless power source.
    /// </summary>
    Wireless
}
