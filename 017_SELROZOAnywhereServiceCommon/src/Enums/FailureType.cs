/*
 * Classifies a failure with five distinct values; the other names are aliases, so Success equals
 * None, GenericError equals Unknown and Timeout equals CommunicationFailure.
 */
namespace SELROZO.Anywhere.Service.Common.Enums
{
    public enum FailureType
    {
        Unknown = 0,
        None = 1,
        CommunicationFailure = 2,
        Duplicate = 3,
        UnauthorizedAccess = 4,
        Success = None,
        GenericError = Unknown,
        NotAuthenticated = UnauthorizedAccess,
        UnauthorizedAccessException = UnauthorizedAccess,
        Timeout = CommunicationFailure,
    }
}
