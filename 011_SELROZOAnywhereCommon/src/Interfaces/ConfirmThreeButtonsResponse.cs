/*
 * Enumerates three confirmation outcomes: Positive is 0, Negative 1, Neutral 2.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public enum ConfirmThreeButtonsResponse
    {
        Positive,
        Negative,
        Neutral
    }
}
