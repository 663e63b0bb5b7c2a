/*
 * Password reset outcomes, 0 to 6; Success equals Processed (4), and Undefined and Locked are
 * aliases too.
 */
namespace SELROZO.Anywhere.Models
{
    public enum PasswordResetStatus
    {
        Unknown,
        Failed,
        Pending,
        Sent,
        Processed,
        LockedOut,
        Expired,
        Undefined = Unknown,
        Success = Processed,
        Locked = LockedOut
    }
}
