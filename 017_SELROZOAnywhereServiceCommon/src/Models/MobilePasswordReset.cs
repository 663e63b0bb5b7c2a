/*
 * Password reset results: a reset key with its status, and a validated login id with the PIN
 * status.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobilePasswordResetKey
    {
        public string ResetKey { get; set; }
        public MobilePasswordResetStatus Status { get; set; }
    }

    public class MobilePasswordResetValidationCodeResult
    {
        public string UserLoginID { get; set; }
        public MobilePasswordResetStatus PinStatus { get; set; }
    }
}
