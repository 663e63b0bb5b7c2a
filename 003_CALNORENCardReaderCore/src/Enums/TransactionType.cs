namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of transactions.
/// </summary>
public enum TransactionType
{
    /// <summary>
    /// Purchase transaction.
    /// </summary>
    Purchase = 0,

    /// <summary>
    /// Cash advance transaction.
    /// </summary>
    CashAdvance = 1,

    /// <summary>
    /// Refund/return transaction.
    /// </summary>
    RefundReturn = 20,

    /// <summary>
    /// Deposit transaction.
    /// </summary>
    Deposit = 21,

    /// <summary>
    /// Cashback transaction.
    /// </summary>
    CashBack = 9,

    /// <summary>
    /// Balance inquiry transaction.
    /// </summary>
    Balance = 31,
    Sale = Purchase,
    Return = RefundReturn
}
