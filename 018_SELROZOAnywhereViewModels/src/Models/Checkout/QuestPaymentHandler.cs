/*
 * Handles the card-reader step of checkout. After the base step work finishes, it waits on the
 * resolved reader provider for a card, passing the state's amount, a freshly generated reference
 * number and the state's card mode. Its back command returns to the Australian payment method
 * handler with the same state.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Devices.Quest;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class QuestPaymentHandler : AbstractHandler
    {
        private readonly IReaderProvider _readerProvider;
        private ICommand _backCommand;

        public QuestPaymentHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
            // TryResolve leaves the field null when no reader provider is registered in the
            // container.
            TinyIoCContainer.Current.TryResolve(out _readerProvider);
        }

        public override int Step => 10;
        public ICommand BackCommand => _backCommand ?? (_backCommand = new SyncCommand(() =>
        {
            Mediator.TransitionTo<PaymentMethodHandlerAu>(State);
        }));

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            await _readerProvider.WaitForCard(120, state.Amount, CALNOREN.Card.Reader.Platform.GenerateReferenceNumber(), state.CardMode);
        }
    }
}
