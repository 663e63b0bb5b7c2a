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
        MissingUserDetails

    }
}
