/*
 * Holds checkout handlers, the previous handler and a CheckoutState. Build takes a state,
 * TransitionTo is typed by the handler to move to, UnWire undoes wiring, and Finish carries a bool
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELROZO.Anywhere.ViewModels.Models.Checkout;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface IMediator
    {
        int Step { get; }

        IList<IHandler> Handlers { get; }

        IHandler PreviousHandler { get; set; }

        CheckoutState State { get; }

        Action<bool> Finish { get; set; }

        Task Build(CheckoutState state);

        void UnWire();

        Task TransitionTo<T>(CheckoutState state) where T : IHandler;
    }
}
