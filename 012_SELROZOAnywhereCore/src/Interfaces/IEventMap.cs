/*
 * Contract to attach handlers to a given view model and later detach them.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IEventMap
    {
        void Wire(object viewModel);
        void Unwire(object viewModel);
    }
}
