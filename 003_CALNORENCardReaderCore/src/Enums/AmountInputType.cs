namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of amount inputs.
/// </summary>
public enum AmountInputType
{
    /// <summary>
    /// Unknown amount input type.
    /// </summary>
    Unknown,

    /// <summary>
    /// Amount and cashback input type.
    /// </summary>
    AmountAndCashback,

    /// <summary>
    /// Amount and tips input type.
    /// </summary>
    AmountAndTips,

    /// <summary>
    /// Amount and tips input type in percentage.
    /// </summary>
    AmountAndTipsInPercentage,

    /// <summary>
    /// Amount-only input type.
    /// </summary>
    AmountOnly,

    /// <summary>
    /// Cashback-only input type.
    /// </summary>
    CashbackOnly,

    /// <summary>
    /// Tips-only input type.
    /// </summary>
    TipsOnly
}
