namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the result of a transaction.
/// </summary>
public enum TransactionResult
{
    /// <summary>
    /// Indicates that the transaction was approved.
    /// </summary>
    Approved,

    /// <summary>
    /// Indicates that the transaction was terminated.
    /// </summary>
    Terminated,

    /// <summary>
    /// Indicates that the transaction was declined.
    /// </summary>
    Declined,

    /// <summary>
    /// Indicates that the transaction was canceled or timed out.
    /// </summary>
    CanceledOrTimeout,

    /// <summary>
    /// Indicates that the CAPK (Certification Authority Public Key) check failed.
    /// </summary>
    CapkFail,

    /// <summary>
    /// Indicates that the card is not an ICC (Integrated Circuit Card).
    /// </summary>
    NotIcc,

    /// <summary>
    /// Indicates that the card is blocked.
    /// </summary>
    CardBlocked,

    /// <summary>
    /// Indicates a device error.
    /// </summary>
    DeviceError,

    /// <summary>
    /// Indicates a failure in selecting an application.
    /// </summary>
    SelectApplicationFail,

    /// <summary>
    /// Indicates that the card is not supported.
    /// </summary>
    CardNotSupported,

    /// <summary>
    /// Indicates a missing mandatory data.
    /// </summary>
    MissingMandatoryData,

    /// <summary>
    /// Indicates that there are no EMV applications available.
    /// </summary>
    NoEmvApps,

    /// <summary>
    /// Indicates an invalid ICC (Integrated Circuit Card) data.
    /// </summary>
    InvalidIccData,

    /// <summary>
    /// Indicates that the conditions of use are not satisfied.
    /// </summary>
    ConditionsOfUseNotSatisfied,

    /// <summary>
    /// Indicates that the application is blocked.
    /// </summary>
    ApplicationBlocked,

    /// <summary>
    /// Indicates that the ICC card has been removed.
    /// </summary>
    IccCardRemoved,

    /// <summary>
    /// Indicates that the card scheme is not matched.
    /// </summary>
    CardSchemeNotMatched,

    /// <summary>
    /// Indicates that the transaction was canceled.
    /// </summary>
    Canceled,

    /// <summary>
    /// Indicates a timeout.
    /// </summary>
    Timeout,

    /// <summary>
    /// Unknown transaction result
    /// </summary>
    Unknown
}
