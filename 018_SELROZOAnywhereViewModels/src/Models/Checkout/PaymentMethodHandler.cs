/*
 * Shows the accepted payment methods and routes the user's choice to the credit card, cash or
 * check handler. It derives from AbstractReaderHandler, so the mediator starts a card wait when
 * this step is entered from a non-reader step. DoWork copies the accepted methods from the shared
 * state after the base work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
	public class PaymentMethodHandler : AbstractReaderHandler, IPaymentMethodHandler
	{
		private AcceptedPaymentMethods _acceptedPaymentMethods;

		public PaymentMethodHandler(decimal amount, IMediator mediator) : base(amount, mediator)
		{
		}

		public override int Step => (int) Models.Checkout.Step.PaymentMethods;

		public AcceptedPaymentMethods AcceptedPaymentMethods
		{
			get => _acceptedPaymentMethods;
			set => SetProperty(ref _acceptedPaymentMethods, value);
		}

		/// <summary>
		/// Lists every PaymentMethod value, including ones the command below rejects.
		/// </summary>
		public IEnumerable<PaymentMethod> Payment => Enum.GetValues(typeof(PaymentMethod)).Cast<PaymentMethod>();

		/// <summary>
		/// A new command is built on each get. Any method other than Credit, Cash or Check throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public ICommand<PaymentMethod> PaymentSelectionCommand => new SyncCommand<PaymentMethod>(method =>
		{
			switch (method)
			{
				case PaymentMethod.Credit:
					Mediator.TransitionTo<CreditCardHandler>(State);
					break;

				case PaymentMethod.Cash:
					Mediator.TransitionTo<CashHandler>(State);
					break;

				case PaymentMethod.Check:
					Mediator.TransitionTo<CheckHandler>(State);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(method), method, null);
			}
		});

		/// <summary>
		/// The base work runs first, so State is read only after it completes.
		/// </summary>
		protected override async Task DoWork(CheckoutState state)
		{
			await base.DoWork(state);

			AcceptedPaymentMethods = State.AcceptedPaymentMethods;
		}
	}
}
