/*
 * Lists funding outcomes: Batched is -1, NotProcessed is 0 and the default, and the rest count up
 * from Success at 1.
 */
namespace SELROZO.Anywhere.Service.Common;

public enum MobileFundingResult
{
    Batched = -1,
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
}
