/*
 * Runs the cash step of checkout: the user picks a preset amount or types one, and the shared
 * Selected callback clears the other options and copies the chosen value into CashPayment. IsValid
 * and Remaining compare that payment with the amount due. DoWork must run before the others, since
 * it loads or creates the CashPayment that is shared with CheckoutState.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Core.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CashHandler : AbstractHandler
    {
        private CashPayment _cashPayment;
        private ICommand _finishCommand;

        public CashHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
            // One callback for all four options; it puts the chosen amount into the payment and
            // refreshes the properties that depend on it.
            void Selected(IAmount i)
            {
                CashPayment.Amount = IsSelected(i);

                RaisePropertyChanged(() => CashPayment);
                RaisePropertyChanged(() => Remaining);
                RaisePropertyChanged(() => IsValid);
            }

            Amounts = new ObservableCollection<IAmount>
            {
                new PrescribedAmount(5)
                {
                    CashSelectedAction = Selected
                },
                new PrescribedAmount(10)
                {
                    CashSelectedAction = Selected
                },
                new PrescribedAmount(20)
                {
                    CashSelectedAction = Selected
                }
            };
            
            SpecializedAmounts = new ObservableCollection<ISpecializedAmount>
            {
                new CustomAmount(decimal.Zero)
                {
                    CashSelectedAction = Selected
                }
            };
        }

        public override int Step => 3;

        public CashPayment CashPayment
        {
            get => _cashPayment;
            set
            {
                SetProperty(ref _cashPayment, value);
                RaisePropertyChanged(() => IsValid);
                RaisePropertyChanged(() => Remaining);
            }
        }
        
        public ObservableCollection<ISpecializedAmount> SpecializedAmounts { get; }

        public ObservableCollection<IAmount> Amounts { get; }

        public ICommand FinishCommand
            => _finishCommand ?? (_finishCommand = new AsyncCommand<string>(async s =>
            {
                // A step parameter of "0" goes back to payment method selection, with the
                // Australian variant when IsAustralia is set.
                if (int.TryParse(s, out var step) && step == 0)
                {
                    if (IsAustralia)
                    {
                        await Mediator.TransitionTo<PaymentMethodHandlerAu>(State);
                    }
                    else
                    {
                        await Mediator.TransitionTo<PaymentMethodHandler>(State);
                    }
                    return;
                }

                // The validity is written to the stored payment before the check, so it is
                // recorded even when the command stops here.
                State.CashPayment.IsValid = IsValid;

                if (!IsValid)
                {
                    return;
                }

                State.CashPayment = CashPayment;
                await Mediator.TransitionTo<ProcessPaymentHandler>(State);
            }));

        /// <summary>
        /// A null CashPayment gives a null comparison, which is false; for 12.50 due, selecting 10
        /// is false and 20 is true.
        /// </summary>
        public bool IsValid => CashPayment?.Amount >= Amount;

        /// <summary>
        /// The ?? applies to the whole subtraction; for 12.50 due, 20 tendered gives -7.50, and 0
        /// tendered gives 12.50.
        /// </summary>
        public override decimal Remaining => (CashPayment?.Amount ?? decimal.Zero) <= decimal.Zero
            ? Amount
            : Amount - CashPayment?.Amount ?? decimal.Zero;

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            // A payment left in state from an earlier visit is reused; otherwise a new one starts
            // at the full amount and is stored in State, so both refer to one object.
            CashPayment = State.CashPayment ?? (State.CashPayment = new CashPayment { Amount = State.Amount });
        }

        /// <summary>
        /// Returns the amount of option g, searching the specialized options first, then the
        /// presets, else zero.
        /// </summary>
        private decimal IsSelected(IAmount g)
        {
            // Other selected specialized options are deselected and zeroed; for a CustomAmount,
            // setting IsSelected false also clears its text through its own setter.
            SpecializedAmounts.Where(x => x.Identifier.Equals(g.Identifier) == false && x.IsSelected).ForEach(s =>
            {
                s.IsSelected = false;
                s.Amount = decimal.Zero;
                if (s is CustomAmount custom) custom.AmountString = string.Empty;
            });
            // Parsed as (x.Identifier == g.Identifier) == false, which deselects every other
            // selected preset.
            Amounts.Where(x => x.Identifier == g.Identifier == false && x.IsSelected).ForEach(s => { s.IsSelected = false; });

            var specializd = SpecializedAmounts.FirstOrDefault(x => x.Identifier.Equals(g.Identifier));

            return specializd != null ? specializd.Amount : Amounts.FirstOrDefault(x => x.Identifier.Equals(g.Identifier))?.Amount ?? decimal.Zero;
        }
    }
}
