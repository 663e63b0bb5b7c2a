namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of card readers.
/// </summary>
public enum ReaderType
{
    /// <summary>
    /// Unknown reader type.
    /// </summary>
    Unknown,

    /// <summary>
    /// C2X reader type.
    /// </summary>
    C2X,

    /// <summary>
    /// Rambler reader type.
    /// </summary>
    Rambler
}
