namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the result of checking a credit card.
/// </summary>
public enum CheckCardResult
{
    /// <summary>
    /// Unknown result.
    /// </summary>
    Unknown,
    /// <summary>
    /// Indicates a bad card swipe.
    /// </summary>
    BadSwipe,

    /// <summary>
    /// Indicates that the card is not supported.
    /// </summary>
    CardNotSupported,

    /// <summary>
    /// Indicates that a card has been inserted.
    /// </summary>
    InsertedCard,

    /// <summary>
    /// Indicates a magnetic head failure.
    /// </summary>
    MagHeadFail,

    /// <summary>
    /// Indicates manual PAN (Primary Account Number) entry.
    /// </summary>
    ManualPanEntry,

    /// <summary>
    /// Indicates the card was read via magnetic stripe.
    /// </summary>
    Msr,

    /// <summary>
    /// Indicates that the card is not an ICC (Integrated Circuit Card).
    /// </summary>
    NotIcc,

    /// <summary>
    /// Indicates that no card was detected.
    /// </summary>
    NoCard,

    /// <summary>
    /// Indicates that a card has been swiped.
    /// </summary>
    SwipedCard,

    /// <summary>
    /// Indicates that a card has been tapped.
    /// </summary>
    TapCardDetected,

    /// <summary>
    /// Indicates that an ICC card is required for the transaction.
    /// </summary>
    UseIccCard,

    /// <summary>
    /// Indicates that the inserted card is not an ICC card.
    /// </summary>
    NotIccCard
}
