/*
 * Runs the card step after the reader base class: DoWork loads or creates the CreditCardPayment in
 * CheckoutState and copies Remaining from it. FinishCommand returns to payment method selection on
 * "0", otherwise waits for a valid payment.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CreditCardHandler : AbstractReaderHandler
    {
        private CreditCardPayment _creditCardPayment;
        private ICommand _finishCommand;

        public CreditCardHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
        }

        public override int Step => 2;

        public ICommand FinishCommand
        {
            get
            {
                // A synchronous Xamarin Command; it does not await what TransitionTo returns.
                return _finishCommand ?? (_finishCommand = new Command<string>(step =>
                {
                    if (int.TryParse(step, out var nextStep) && nextStep == 0)
                    {
                        Mediator.TransitionTo<PaymentMethodHandler>(State);
                        return;
                    }

                    // Stays on this step while the payment is not valid.
                    if (!CreditCardPayment.IsValid)
                    {
                        return;
                    }

                    State.CreditCardPayment = CreditCardPayment;
                    Mediator.TransitionTo<ProcessPaymentHandler>(State);
                }));
            }
        }

        public CreditCardPayment CreditCardPayment
        {
            get => _creditCardPayment;
            set => SetProperty(ref _creditCardPayment, value);
        }

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);
            // A payment kept in state is reused; otherwise a new one for the full amount is stored
            // in State.
            CreditCardPayment = State.CreditCardPayment ?? (State.CreditCardPayment = new CreditCardPayment { Amount = state.Amount });
            Remaining = State.Remaining;
        }
    }
}
