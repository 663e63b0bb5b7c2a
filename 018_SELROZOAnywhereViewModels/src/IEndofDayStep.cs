/*
 * Describes an end-of-day step by its step number and whether it is valid.
 */
namespace SELROZO.Anywhere.ViewModels
{
    public interface IEndofDayStep
    {
        int Step { get; }

        bool IsValid { get; }
    }
}
