namespace SELROZO.Anywhere.Models
{
    public enum FundingResult
    {
        Unknown = -2,
        Batched = -1,
        NotProcessed = 0,
        Success = 1,
        Error = 2,
        DuplicateTxn = 3,
        InvalidAcctNumber = 4,
        InvalidRouteNumber = 5,
        InvalidAddress = 6,
        InvalidExpirationDate = 7,
        TransactionDeclined = 8,
        AccountBanned = 9,
        AccountAbused = 10,
        InvalidVerificationCode = 11,
        RetryLater = 12,
        ConnectionError = 13,
        TimeoutError = 14,
        Voided = 15,
        VoidPending = 16,
        Refund = 17
    }
}
