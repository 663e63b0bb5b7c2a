/*
 * A checkout step that shows the error carried in the checkout state and lets the user continue
 * past it. DoWork runs the base work and then copies State.Error into the bindable Error property.
 * NextCommand then either runs the error's own AfterError action or returns to the payment-method
 * step that matches the region.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Core.Commands;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class ErrorHandler : AbstractHandler
    {
        private ICommand _nextCommand;
        private CheckoutError _error;

        public ErrorHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
        }

        public ICommand NextCommand
        {
            get
            {
                return _nextCommand ?? (_nextCommand = new AsyncCommand(async () =>
                {
                    // An AfterError action takes precedence; only without one does the flow return
                    // to the region's payment-method handler, passing the same State.
                    if (State?.Error?.AfterError != null)
                    {
                        State.Error.AfterError();
                    }
                    else if (IsAustralia)
                    {
                        await Mediator.TransitionTo<PaymentMethodHandlerAu>(State);
                    }
                    else
                    {
                        await Mediator.TransitionTo<PaymentMethodHandler>(State);
                    }
                }));
            }
        }

        public override int Step => 8;

        public CheckoutError Error
        {
            get => _error;
            set => SetProperty(ref _error, value);
        }

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            Error = State.Error;
        }
    }
}
