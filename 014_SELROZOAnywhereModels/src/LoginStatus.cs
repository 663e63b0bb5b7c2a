/*
 * Login outcomes valued 0 to 7; the later names are aliases for earlier values.
 */
namespace SELROZO.Anywhere.Models
{
    public enum LoginStatus
    {
        Failed,
        Success,
        InCompleteMFA,
        Locked,
        ParentAccount,
        Undefined,
        MissingUserDetails,
        ConditionalAccess,
        /// <summary>
        /// Because aliases share values, a switch cannot list both an alias and its target as
        /// separate cases.
        /// </summary>
        InvalidLogin = Failed,
        AccountLocked = Locked,
        AccountLockedOut = Locked,
        Mfa = InCompleteMFA,
        MfaRequired = InCompleteMFA,
        MfaSendVerificationCodeNeeded = InCompleteMFA

    }
}
