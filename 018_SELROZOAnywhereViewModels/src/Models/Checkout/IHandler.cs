/*
 * A checkout handler that links to a next handler and handles a CheckoutState asynchronously.
 */
using System.Threading.Tasks;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface IHandler
    {
        int Step { get; }

        IHandler SetNext(IHandler handler);

        Task Handle(CheckoutState request);
    }
}
