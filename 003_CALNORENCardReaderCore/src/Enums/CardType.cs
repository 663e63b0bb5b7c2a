namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of credit cards.
/// </summary>
public enum CardType
{
    /// <summary>
    /// Unknown card type.
    /// </summary>
    Unknown,

    /// <summary>
    /// Card type is not supported.
    /// </summary>
    NotSupported,

    /// <summary>
    /// Visa card.
    /// </summary>
    Visa,

    /// <summary>
    /// MasterCard.
    /// </summary>
    MasterCard,

    /// <summary>
    /// Discover card.
    /// </summary>
    Discover,

    /// <summary>
    /// American Express card.
    /// </summary>
    AmericanExpress,
    Swipe,
    Amex = AmericanExpress
}
