/*
 * Refund outcomes with explicit values from -1; PendingGatewayResponse equals Pending (5) and
 * InvalidLogin equals NotAuthorized.
 */
namespace SELROZO.Anywhere.Models
{
    public enum RefundResult
    {
        NotAuthorized = -1,
        /// <summary>
        /// Being zero, Unknown is what a default RefundResult reads as.
        /// </summary>
        Unknown = 0,
        Error = 1,
        Success = 2,
        AlreadyRefunded = 3,
        AlreadySettled = 4,
        Pending = 5,
        PendingDeviceRecord = 6,
        PendingGatewayResponse = Pending,
        InvalidLogin = NotAuthorized

    }
}
