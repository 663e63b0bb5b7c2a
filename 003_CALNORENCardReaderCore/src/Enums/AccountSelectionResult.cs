namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the result of an account selection operation.
/// </summary>
public enum AccountSelectionResult
{
    /// <summary>
    /// Unknown account selection result.
    /// </summary>
    Unknown,

    /// <summary>
    /// The account selection was canceled.
    /// </summary>
    Cancel,

    /// <summary>
    /// The selected account is invalid.
    /// </summary>
    InvalidSelection,

    /// <summary>
    /// The account selection was successful.
    /// </summary>
    Success,

    /// <summary>
    /// The account selection timed out.
    /// </summary>
    Timeout
}
