/*
 * Gives a step its number; the generic step interface builds on this.
 */
namespace SELROZO.Anywhere.ViewModels
{
    public interface IStep
    {
        int Step { get; }
    }
}
