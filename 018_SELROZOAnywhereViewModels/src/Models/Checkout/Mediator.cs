/*
 * Coordinates a checkout as a chain of step handlers, choosing which one is active and relaying
 * card reader events into them. Build links the handlers with SetNext, records them in Handlers
 * and hands the shared CheckoutState to the first handler. TransitionTo moves to a handler by type
 * and starts or stops the reader's card wait to match. Reader callbacks are forwarded through a
 * weak event manager to private handlers that update the state and transition. The constructor
 * subscribes to the reader, so UnWire must be called to detach this instance from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using PlatformHelpers = CALNOREN.Card.Reader.Platform;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.DataService.Models;
using PaymentType = SELROZO.Anywhere.DataService.Models.PaymentType;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Helpers;
using SELROZO.Anywhere.ViewModels.Helpers;
using TinyIoC;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
	public class Mediator : Notifier, IMediator
	{
		private readonly IReaderProvider _readerProvider;

		/// <summary>
		/// Shared by every handler; Notify reassigns it before each Handle call.
		/// </summary>
		private CheckoutState _state;

		/// <summary>
		/// Head of the handler chain; Notify always starts handling from here.
		/// </summary>
		private IHandler _handler;

		private readonly IAppSession _appSession;
		
		private readonly IApplicationSettings _applicationSettings;

		/// <summary>
		/// Holds subscribers weakly; events from the reader are raised through it by name.
		/// </summary>
		private readonly DelegateWeakEventManager _cardEventManager = new DelegateWeakEventManager();

		public IList<IHandler> Handlers { get; } = new List<IHandler>();

		public Mediator(IReaderProvider readerProvider, IAppSession appSession, IApplicationSettings applicationSettings)
		{
			_readerProvider = readerProvider;
			_appSession = appSession;
			_applicationSettings = applicationSettings;

			WireReader();
			WireEvents();
		}

		public Action<bool> Finish { get; set; }

		public IHandler PreviousHandler { get; set; }

		public CheckoutState State
		{
			get => _state;
			// Step is derived from State, so its change is raised on every set. Reassigning the
			// same object after NextStep changed in place still refreshes Step.
			set
			{
				SetProperty(ref _state, value);
				RaisePropertyChanged(() => Step);
			}
		}

		public int Step => State?.NextStep ?? 0;

		/// <summary>
		/// Must run before any transition: until then Handlers is empty and _handler is null.
		/// </summary>
		public async Task Build(CheckoutState state)
		{
			var amount = state.Amount;

			IHandler start = _handler = new StartHandler(amount, this);
			// Australia gets PaymentMethodHandlerAu, which is not a reader handler; every other
			// country gets PaymentMethodHandler.
			IHandler paymentMethods = _applicationSettings.Country == ApplicationCountry.Australia 
				? start.SetNext(new PaymentMethodHandlerAu(amount, this))
				: start.SetNext(new PaymentMethodHandler(amount, this));
			IHandler creditCard = paymentMethods.SetNext(new CreditCardHandler(amount, this));
			IHandler cash = creditCard.SetNext(new CashHandler(amount, this));
			IHandler check = cash.SetNext(new CheckHandler(amount, this));
			IHandler processPayment = check.SetNext(new ProcessPaymentHandler(amount, this));
			IHandler application = processPayment.SetNext(new ApplicationHandler(amount, this));
			IHandler receipt = application.SetNext(new ReceiptHandler(amount, this));
			IHandler error = receipt.SetNext(new ErrorHandler(amount, this));
			IHandler signature = error.SetNext(new SignatureHandler(amount, this));
			IHandler questPayment = signature.SetNext(new QuestPaymentHandler(amount, this));

			// Handlers keeps the same order as the chain; TransitionTo and GetHandlers search this
			// list.
			Handlers.Add(start);
			Handlers.Add(paymentMethods);
			Handlers.Add(creditCard);
			Handlers.Add(cash);
			Handlers.Add(check);
			Handlers.Add(processPayment);
			Handlers.Add(application);
			Handlers.Add(receipt);
			Handlers.Add(error);
			Handlers.Add(signature);
			Handlers.Add(questPayment);
			
			await Notify(state);

			// Log transaction
			LogTransaction(PaymentType.Pinpad);
		}
		
		public string MerchantRef { get; private set; }

		/// <summary>
		/// PreviousHandler is the handler whose Step equals the state's CurrentStep. If T is not in
		/// Handlers, NextStep is kept and the reader wait is stopped.
		/// </summary>
		public Task TransitionTo<T>(CheckoutState state) where T : IHandler
		{
			PreviousHandler = Handlers.FirstOrDefault(x => x.Step == state.CurrentStep);

			var handler = Handlers.FirstOrDefault(x => x.GetType() == typeof(T));

			state.NextStep = handler?.Step ?? state.NextStep;
			
			// A new reference is generated on every transition; LogTransaction reports the latest
			// one, and it is null before the first transition.
			MerchantRef = PlatformHelpers.GenerateReferenceNumber();

			switch (handler)
			{
				// The wait starts only when entering a reader handler from a non-reader one;
				// moving between two reader handlers leaves the current wait running.
				case AbstractReaderHandler abstractReaderHandler when !(PreviousHandler is AbstractReaderHandler):
					// The amount sent to the reader is the first order's OrderSubTotal when the
					// ticket list has orders, otherwise state.Amount.
					var order = state?.TicketList?.Preview?.Orders?.FirstOrDefault();

					if (order != null)
					{
						RetryHelper.RetryOnOutcome(3, TimeSpan.FromSeconds(2), true, () => _readerProvider.WaitForCard(120, order.OrderSubTotal, MerchantRef, abstractReaderHandler.Mode));
					}
					else
					{
						RetryHelper.RetryOnOutcome(3, TimeSpan.FromSeconds(2), true, () => _readerProvider.WaitForCard(120, state.Amount, MerchantRef, abstractReaderHandler.Mode));
					}

					break;
				
				default:
					// Only reached when handler is not a reader handler, since the first case
					// covers the other combination.
					if (!(handler is AbstractReaderHandler))
					{
						RetryHelper.RetryOnOutcome(3, TimeSpan.FromSeconds(2), true, () => _readerProvider.StopWaitForCard(false));
					}
					break;
			}

			return Notify(state);
		}

		/// <summary>
		/// These private events are raised only through _cardEventManager.HandleEvent, using the
		/// event's name as the key.
		/// </summary>
		private event EventHandler<SwipeData> Swiped
		{
			add => _cardEventManager.AddEventHandler(value);
			remove => _cardEventManager.RemoveEventHandler(value);
		}

		private event EventHandler<EmvData> Chipped
		{
			add => _cardEventManager.AddEventHandler(value);
			remove => _cardEventManager.RemoveEventHandler(value);
		}

		private event EventHandler<ReaderError> Error
		{
			add => _cardEventManager.AddEventHandler(value);
			remove => _cardEventManager.RemoveEventHandler(value);
		}

		private event EventHandler<IEnumerable<ApplicationIdentifier>> ApplicationRequest
		{
			add => _cardEventManager.AddEventHandler(value);
			remove => _cardEventManager.RemoveEventHandler(value);
		}

		private event EventHandler<string> Reversal
		{
			add => _cardEventManager.AddEventHandler(value);
			remove => _cardEventManager.RemoveEventHandler(value);
		}

		private void WireReader()
		{
			_readerProvider.OnReaderError += ReaderError;

			if (_readerProvider is ISwipeProvider swiper)
			{
				swiper.OnSwipe += ReaderSwipe;
			}

			if (_readerProvider is IEmvProvider emv)
			{
				emv.OnEmv += ReaderEmv;
				emv.OnApplicationRequest += ReaderAppRequest;
			}
		}
		
		/// <summary>
		/// Stops any card wait, then removes the subscriptions made in WireEvents and WireReader.
		/// </summary>
		public void UnWire()
		{
			RetryHelper.RetryOnOutcome(3, TimeSpan.FromSeconds(1), true, () => _readerProvider?.StopWaitForCard(false));

			Error -= OnError;
			Swiped -= OnSwiped;
			Chipped -= OnChipped;
			Reversal -= OnReversal;
			ApplicationRequest -= OnApplicationRequest;
			
			_readerProvider.OnReaderError -= ReaderError;

			if (_readerProvider is ISwipeProvider swiper)
			{
				swiper.OnSwipe -= ReaderSwipe;
			}

			if (_readerProvider is IEmvProvider emv)
			{
				emv.OnEmv -= ReaderEmv;
				emv.OnApplicationRequest -= ReaderAppRequest;
			}
		}

		private void WireEvents()
		{
			Error += OnError;
			Swiped += OnSwiped;
			Chipped += OnChipped;
			Reversal += OnReversal;
			ApplicationRequest += OnApplicationRequest;
		}

		/// <summary>
		/// Re-raises the reader callback as the weak Error event, which reaches OnError.
		/// </summary>
		private void ReaderError(ReaderError error)
		{
			_cardEventManager.HandleEvent(this, error, nameof(Error));
		}

		private void ReaderSwipe(SwipeData data)
		{
			_cardEventManager.HandleEvent(this, data, nameof(Swiped));
		}

		private void ReaderEmv(EmvData data)
		{
			_cardEventManager.HandleEvent(this, data, nameof(Chipped));
		}

		private void ReaderAppRequest(IEnumerable<ApplicationIdentifier> data)
		{
			_cardEventManager.HandleEvent(this, data, nameof(ApplicationRequest));
		}

		/// <summary>
		/// Copies the identifiers into a list on the state, then shows the application choice step.
		/// </summary>
		private void OnApplicationRequest(object sender, IEnumerable<ApplicationIdentifier> obj)
		{
			State.ApplicationIdentifiers = obj.ToList();
			TransitionTo<ApplicationHandler>(State);
		}

		private void OnReversal(object sender, string s)
		{
		}

		private async void OnChipped(object sender, EmvData emvData)
		{
			// we have already processed this emvdata -> do nothing
			if (DuplicateTransactionChecker.Instance.Add(emvData))
			{
				State.EmvData = emvData;
				
				await TransitionTo<ProcessPaymentHandler>(State);
			}
		}

		/// <summary>
		/// Example: with a floor of 25, an amount of 30 goes to SignatureHandler. With a floor of
		/// 0, every swipe goes straight to ProcessPaymentHandler.
		/// </summary>
		private async void OnSwiped(object sender, SwipeData obj)
		{
			State.SwipeData = obj;
			
			if (_appSession.SignatureFloor > decimal.Zero && State.Amount >= _appSession.SignatureFloor)
			{
				TransitionTo<SignatureHandler>(State);
			}
			else
			{
				await TransitionTo<ProcessPaymentHandler>(State);
			}
		}

		/// <summary>
		/// A reader error ends in ErrorHandler with header "Payment Failed" and the reader's
		/// message, unless a case below overrides this or returns early.
		/// </summary>
		private void OnError(object sender, ReaderError error)
		{
			string header = "Payment Failed";
			string message = error.ErrorMessage;
			var paymentError = PaymentErrorType.Regular;

			switch (error.ErrorType)
			{
				case ErrorType.CommunicationError:
					// A communication error while the reader is disconnected is ignored, with no
					// state change.
					if (!_readerProvider.IsConnected())
					{
						return;
					}
					
					if (_readerProvider.IsConnected())
					{
						header = "Communication Error";
						message = "Unable to communicate with the device";
					}

					break;
				
				case ErrorType.MobileReaderEventError when error.ErrorMessage.Equals("REMOVE CARD FIRST"):
					// A remove-card prompt only shows a toast, and only if a dialog service
					// resolves; the checkout step is not changed.
					if (TinyIoCContainer.Current.TryResolve(out IDialogService dialogService))
					{
						dialogService.SendToastAsync("Please remove card.", new ToastOptions(ToastType.Info));
					}
					
					return;

				case ErrorType.EmvError:
					header = "EMV Error";
					message = "Tap/Dip failed too many times.  Please swipe card.";
					// Every reader handler switches to swipe only, so the next WaitForCard in
					// TransitionTo passes SwipeOnly as the mode.
					GetHandlers<AbstractReaderHandler>().ForEach(h => h.Mode = CheckCardMode.SwipeOnly);
					break;
			}

			State.Error = new CheckoutError
			{
				Header = header,
				Message = message,
				ErrorType = paymentError
			};
			
			TransitionTo<ErrorHandler>(State);
		}

		private Task Notify(CheckoutState state)
		{
			State = state;

			return _handler.Handle(State);
		}
		
		private T GetHandler<T>() where T : IHandler
		{
			return (T) Handlers.FirstOrDefault(x => x is T);
		}
		
		/// <summary>
		/// Filters Handlers by runtime type, keeping chain order.
		/// </summary>
		private IEnumerable<T> GetHandlers<T>() where T : IHandler
		{
			return Handlers.Where(x => x is T).Cast<T>();
		}

		/// <summary>
		/// Writes a log entry for the current ticket list under the latest MerchantRef; Build calls
		/// it with only the payment type.
		/// </summary>
		public void LogTransaction(
			PaymentType paymentType,
			int transactionResult = 0,
			string accountNumber = null,
			string checkNumber = null,
			string orderKey = null,
			string creditcardType = null
		)
		{
			TransactionLogHelper.CreateTransactionLog(
				State.TicketList,
				MerchantRef,
				paymentType,
				transactionResult,
				accountNumber,
				checkNumber,
				orderKey,
				creditcardType
			);
		}
	}
}
