namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different modes of checking a credit card.
/// </summary>
public enum CheckCardMode
{
    /// <summary>
    /// Unknown mode.
    /// </summary>
    Unknown,

    /// <summary>
    /// Insert mode.
    /// </summary>
    Insert,

    /// <summary>
    /// Insert or Tap mode.
    /// </summary>
    InsertOrTap,

    /// <summary>
    /// Manual PAN (Primary Account Number) entry mode.
    /// </summary>
    ManualPanEntry,

    /// <summary>
    /// QR Code mode.
    /// </summary>
    QrCode,

    /// <summary>
    /// Swipe mode.
    /// </summary>
    Swipe,

    /// <summary>
    /// Swipe or Insert mode.
    /// </summary>
    SwipeOrInsert,

    /// <summary>
    /// Swipe or Insert or Tap mode.
    /// </summary>
    SwipeOrInsertOrTap,

    /// <summary>
    /// Swipe or Tap mode.
    /// </summary>
    SwipeOrTap,

    /// <summary>
    /// Tap mode.
    /// </summary>
    Tap,
    AllModes,
    CheckCardDip,
    Contact,
    Contactless,
    ECommerceAndRetail,
    Edc,
    Manual,
    ManualEntryAndSwipeOrInsertOrTap,
    ManualEntryOnDevice,
    ManualEntryOnly,
    SwipeOnly,
    Swipe_Insert,
    Swipe_Insert_Tap,
    Swipe_Tap
}
