namespace SELROZO.Anywhere.Service.Common.Enums
{
    public enum Vote
    {
        No = -1,
        Abstain = 0,
        Yes = 1,
    }
}
