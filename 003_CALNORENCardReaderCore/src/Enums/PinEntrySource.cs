namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different sources of PIN entry.
/// </summary>
public enum PinEntrySource
{
    /// <summary>
    /// Unknown PIN entry source.
    /// </summary>
    Unknown,

    /// <summary>
    /// PIN entry from the keypad.
    /// </summary>
    Keypad,

    /// <summary>
    /// PIN entry from a phone.
    /// </summary>
    Phone,

    /// <summary>
    /// PIN entry from a SmartPOS.
    /// </summary>
    Smartpos
}
