/*
 * Shows the payment method choice and, before routing, checks that a real card reader can be
 * resolved. It derives from AbstractHandler rather than the reader handler, so entering it makes
 * the mediator stop any card wait. Card payments set a card mode on the shared state and go to
 * QuestPaymentHandler, while cash and check go to their own handlers. DoWork copies the accepted
 * methods from the state after the base work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using TinyIoC;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
	public class PaymentMethodHandlerAu : AbstractHandler, IPaymentMethodHandler
	{
		private AcceptedPaymentMethods _acceptedPaymentMethods;
		private readonly IReaderProvider _readerProvider;

		public PaymentMethodHandlerAu(decimal amount, IMediator mediator) : base(amount, mediator)
		{
			TinyIoCContainer.Current.TryResolve(out _readerProvider);
		}

		public override int Step => (int) Models.Checkout.Step.PaymentMethods;

		public AcceptedPaymentMethods AcceptedPaymentMethods
		{
			get => _acceptedPaymentMethods;
			set => SetProperty(ref _acceptedPaymentMethods, value);
		}

		public IEnumerable<PaymentMethod> Payment => Enum.GetValues(typeof(PaymentMethod)).Cast<PaymentMethod>();

		public ICommand<PaymentMethod> PaymentSelectionCommand => new SyncCommand<PaymentMethod>(
			method =>
			{
				// Every selection is blocked, including cash and check, when no reader resolves or
				// the resolved reader is NoReader; the state then gets a terminal error and moves
				// to ErrorHandler.
				if (!TinyIoCContainer.Current.TryResolve(out IReaderProvider readerProvider) ||
				    readerProvider is NoReader)
				{
					State.Error = new CheckoutError
					{
						Header = "Unable to communicate with the Terminal",
						Message = "Please provide valid Terminal ID and API Key",
						ErrorType = PaymentErrorType.Regular
					};

					Mediator.TransitionTo<ErrorHandler>(State);

					return;
				}

				switch (method)
				{
					// Credit and device manual entry share QuestPaymentHandler; only the card mode
					// set on the state differs (dip versus manual entry).
					case PaymentMethod.Credit:
						State.CardMode = CheckCardMode.CheckCardDip;
						Mediator.TransitionTo<QuestPaymentHandler>(State);
						break;

					case PaymentMethod.Cash:
						Mediator.TransitionTo<CashHandler>(State);
						break;

					case PaymentMethod.Check:
						Mediator.TransitionTo<CheckHandler>(State);
						break;

					case PaymentMethod.DeviceManualEntry:
						State.CardMode = CheckCardMode.ManualEntryOnDevice;
						Mediator.TransitionTo<QuestPaymentHandler>(State);
						break;

					// Any PaymentMethod value not handled above throws
					// ArgumentOutOfRangeException.
					default:
						throw new ArgumentOutOfRangeException(nameof(method), method, null);
				}
			});

		protected override async Task DoWork(CheckoutState state)
		{
			await base.DoWork(state);

			AcceptedPaymentMethods = State.AcceptedPaymentMethods;
		}
		
		public bool Hide => true;
	}
}
