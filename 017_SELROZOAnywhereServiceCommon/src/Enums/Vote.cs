/*
 * Encodes a vote as -1, 0, 1 or 2, with Abstain as the default 0; every other name aliases Yes or
 * No.
 */
namespace SELROZO.Anywhere.Service.Common.Enums
{
    public enum Vote
    {
        No = -1,
        Abstain = 0,
        Yes = 1,
        Error = 2,
        Accept = Yes,
        Approve = Yes,
        For = Yes,
        Ok = Yes,
        Success = Yes,
        Reject = No,
        Against = No,
    }
}
