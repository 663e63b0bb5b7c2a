namespace CALNOREN.Card.Reader.Core.Enums;
/// <summary>
/// Represents the different types of contactless transactions.
/// </summary>
public enum ContactlessType
{
    /// <summary>
    /// Indicates a contactless dip transaction.
    /// </summary>
    Dip,
    /// <summary>
    /// Indicates a contactless tap transaction.
    /// </summary>
    Tap
}
