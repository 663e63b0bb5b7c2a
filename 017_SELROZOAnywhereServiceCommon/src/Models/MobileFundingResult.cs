/*
 * Lists funding outcome codes, numbered implicitly from NotProcessed at 0 through TimeoutError at
 * 14, with two alias names.
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public enum MobileFundingResult
{
    NotProcessed,
    Success,
    Error,
    DuplicateTxn,
    InvalidAcctNumber,
    InvalidRouteNumber,
    InvalidAddress,
    InvalidExpirationDate,
    TransactionDeclined,
    AccountBanned,
    AccountAbused,
    InvalidVerificationCode,
    RetryLater,
    ConnectionError,
    TimeoutError,
    /// <summary>
    /// The aliases share values with Success (1) and TransactionDeclined (8), so ToString on those
    /// values may return either name.
    /// </summary>
    OrderAccepted = Success,
    ResponseDeclined = TransactionDeclined
}
