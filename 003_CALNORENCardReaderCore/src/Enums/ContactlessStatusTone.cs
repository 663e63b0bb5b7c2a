namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of contactless tones.
/// </summary>
public enum ContactlessStatusTone
{
    /// <summary>
    /// Unknown contactless tone.
    /// </summary>
    Unknown,

    /// <summary>
    /// Indicates an alert contactless tone.
    /// </summary>
    Alert,

    /// <summary>
    /// Indicates a successful contactless tone.
    /// </summary>
    Success
}
