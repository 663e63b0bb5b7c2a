/*
 * Runs the check step: DoWork loads or creates the CheckPayment kept in CheckoutState and wires
 * its OnChange so edits refresh Remaining. FinishCommand either returns to payment method
 * selection or stores the payment and moves to processing.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Core.Commands;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CheckHandler : AbstractHandler
    {
        private CheckPayment _checkPayment;
        private ICommand _finishCommand;

        public CheckHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
        }

        public override int Step => 4;

        /// <summary>
        /// For 50 due, a 30 check gives 20; a zero amount or unparsable text gives the full 50.
        /// </summary>
        public override decimal Remaining => (CheckPayment?.Amount ?? decimal.Zero) <= decimal.Zero
            ? Amount
            : Amount - (CheckPayment?.Amount ?? decimal.Zero);

        public ICommand FinishCommand
            => _finishCommand ?? (_finishCommand = new AsyncCommand<string>(async s =>
            {
                if (int.TryParse(s, out var step) && step == 0)
                {
                    await Mediator.TransitionTo<PaymentMethodHandler>(State);
                    return;
                }

                // Stores the payment and moves on without reading CheckPayment.IsValid.
                State.CheckPayment = CheckPayment;
                await Mediator.TransitionTo<ProcessPaymentHandler>(State);
            }));

        public CheckPayment CheckPayment
        {
            get => _checkPayment;
            set
            {
                SetProperty(ref _checkPayment, value);
                RaisePropertyChanged(() => Remaining);
            }
        }

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            // Initializers run in order, so AmountString sets Amount while OnChange is still null;
            // a payment reused from state keeps the callback it was given when it was created.
            CheckPayment = State.CheckPayment ?? (State.CheckPayment = new CheckPayment
            {
                AmountString = State.Amount.ToString(),
                OnChange = () =>
                {
                    RaisePropertyChanged(() => Remaining);
                    RaisePropertyChanged(() => CheckPayment);
                }
            });
        }
    }
}
