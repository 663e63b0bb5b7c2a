/*
 * Runs checkout as a chain of handlers, each owning one numbered Step. Handle passes a shared
 * CheckoutState down the links set by SetNext until the handler whose Step equals the state's
 * NextStep runs DoWork. DoWork stores that state, marks it as the current step and copies its
 * amount. Overrides must call the base DoWork first so that State is in place.
 * AbstractReaderHandler adds card reader connection status, retry and the allowed card-entry mode.
 * ApplicationHandler lists application identifiers from the state and sends the chosen one to the
 * EMV provider.
 */
using System;
using System.Threading.Tasks;

using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;

using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public abstract class AbstractHandler : Notifier, IHandler
    {
        /// <summary>
        /// Link to the following handler in the chain, assigned only through SetNext.
        /// </summary>
        private IHandler _nextHandler;
        private readonly IApplicationSettings _applicationSettings;
        public abstract int Step { get; }

        protected AbstractHandler(decimal amount, IMediator mediator)
        {
            Amount = amount;
            Mediator = mediator;
            // TryResolve does not throw when settings are not registered; IsAustralia reads this
            // field on every access.
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _applicationSettings);
        }

        private decimal _amount;
        public decimal Amount { get => _amount; set => SetProperty(ref _amount, value); }
        protected IMediator Mediator { get; }
        public virtual decimal Remaining { get; set; }
        public bool IsMultiPaymentEnabled { get; set; }
        public bool IsAustralia => _applicationSettings.Country == ApplicationCountry.Australia;
        /// <summary>
        /// Stays null until this handler's own step has run DoWork at least once.
        /// </summary>
        protected CheckoutState State { get; private set; }

        /// <summary>
        /// Returns the handler it was given, so links can be chained. For example,
        /// a.SetNext(b).SetNext(c) wires a to b and b to c.
        /// </summary>
        public IHandler SetNext(IHandler handler)
        {
            return _nextHandler = handler;
        }

        /// <summary>
        /// Example: with a to b to c linked and NextStep equal to c's Step, a and b forward the
        /// request and only c runs DoWork. If no handler matches, the last link returns null
        /// instead of a task.
        /// </summary>
        public virtual Task Handle(CheckoutState request)
        {
            if (request.NextStep != Step)
                return _nextHandler?.Handle(request);

            return DoWork(request);
        }

        protected virtual Task DoWork(CheckoutState state)
        {
            State = state;
            // Records on the shared state which step is active, so later handlers and views can
            // read it.
            State.CurrentStep = Step;
            Amount = state.Amount;
            return Task.CompletedTask;
        }
    }

    public abstract class AbstractReaderHandler : AbstractHandler
    {
        /// <summary>
        /// Resolved once at construction and may be null. CheckStatus then counts the reader as
        /// connected.
        /// </summary>
        private readonly CALNOREN.Card.Reader.Core.Interfaces.IReaderProvider _readerProvider;
        private bool _connectionFailed;
        private SELROZO.Anywhere.Core.Interfaces.IAsyncCommand _retryCommand;
        private bool _retrying;

        protected AbstractReaderHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _readerProvider);
        }

        /// <summary>
        /// Created once on first read. It can run only while ConnectionFailed is true. It sets
        /// Retrying on the main thread, reconnects, then reruns DoWork with the stored State, and
        /// DoWork re-reads the connection. The finally block clears Retrying even when Reconnect or
        /// DoWork throws. The bool that Reconnect returns is not used.
        /// </summary>
        public SELROZO.Anywhere.Core.Interfaces.IAsyncCommand RetryCommand => _retryCommand ??
            (_retryCommand = new SELROZO.Anywhere.Core.Commands.AsyncCommand(async () =>
        {
            await MainThread.InvokeOnMainThreadAsync(() => Retrying = true);

            try
            {
                await Reconnect();
                await DoWork(State);
            }
            finally
            {
                await MainThread.InvokeOnMainThreadAsync(() => Retrying = false);
            }
        }, _ => ConnectionFailed));

        /// <summary>
        /// Status and StatusColor derive from this flag, so both are re-raised here. RetryCommand
        /// is asked to re-evaluate whether it can execute.
        /// </summary>
        public bool ConnectionFailed
        {
            get => _connectionFailed;
            set
            {
                SetProperty(ref _connectionFailed, value);
                RaisePropertyChanged(() => Status);
                RaisePropertyChanged(() => StatusColor);
                RetryCommand.RaiseCanExecuteChanged();
            }
        }

        public bool Retrying
        {
            get => _retrying;
            set => SetProperty(ref _retrying, value);
        }

        /// <summary>
        /// Resolves the provider on every read. It is true when no provider is registered or when
        /// the registered one is a NoReader.
        /// </summary>
        public bool Hide =>
            !TinyIoC.TinyIoCContainer.Current.TryResolve(out CALNOREN.Card.Reader.Core.Interfaces.IReaderProvider reader) || reader is NoReader;

        public string Status => !ConnectionFailed ? "Connected" : "Not Connected";

        /// <summary>
        /// Maps the three combined modes to pipe-separated labels. Any other mode falls back to its
        /// enum name, so Manual shows as "Manual".
        /// </summary>
        public string CardMode
        {
            get
            {
                switch (Mode)
                {
                    case CALNOREN.Card.Reader.Core.Enums.CheckCardMode.Swipe_Insert: return "Swipe | Insert";
                    case CALNOREN.Card.Reader.Core.Enums.CheckCardMode.Swipe_Insert_Tap: return "Swipe | Insert | Tap";
                    case CALNOREN.Card.Reader.Core.Enums.CheckCardMode.Swipe_Tap: return "Swipe | Tap";
                    default: return Mode.ToString();
                }
            }
        }

        public Color StatusColor
        {
            get
            {
                // Each color is looked up in the app resources by key, with a fixed hex fallback
                // when the key is absent.
                if (ConnectionFailed)
                    return Application.Current.Resources.TryGetValue("PrimaryRedColor", out var redColor) ?
                        (Color)redColor : Color.FromHex("#E60000");

                return Application.Current.Resources.TryGetValue("PrimaryGreenColor", out var color) ?
                    (Color)color : Color.FromHex("#00B653");
            }
        }

        /// <summary>
        /// Gives the same mapping as CardMode, but for a mode passed in rather than the current
        /// one.
        /// </summary>
        private string GetCardMode(CALNOREN.Card.Reader.Core.Enums.CheckCardMode mode)
        {
            switch (mode)
            {
                case CALNOREN.Card.Reader.Core.Enums.CheckCardMode.Swipe_Insert: return "Swipe | Insert";
                case CALNOREN.Card.Reader.Core.Enums.CheckCardMode.Swipe_Insert_Tap: return "Swipe | Insert | Tap";
                case CALNOREN.Card.Reader.Core.Enums.CheckCardMode.Swipe_Tap: return "Swipe | Tap";
                default: return mode.ToString();
            }
        }

        public bool CheckStatus()
        {
            // A null provider makes the ?? yield true, so it counts as connected and
            // ConnectionFailed becomes false. It returns true when connected.
            ConnectionFailed = !(_readerProvider?.IsConnected() ?? true);

            return !ConnectionFailed;
        }

        private CALNOREN.Card.Reader.Core.Enums.CheckCardMode _mode;
        public CALNOREN.Card.Reader.Core.Enums.CheckCardMode Mode
        {
            get => _mode;
            // The value is assigned directly, and a change is raised for CardMode, whose label
            // derives from Mode.
            set
            {
                _mode = value;
                RaisePropertyChanged(() => CardMode);
            }
        }

        /// <summary>
        /// If the user settings mark the reader as Bluetooth and the provider supports it, it
        /// reconnects to the current device, or by the saved Bluetooth name when there is none.
        /// Otherwise an audio provider reconnects to its current device, and a network provider
        /// uses its own Reconnect. Any other provider, including null, returns false.
        /// </summary>
        public virtual async Task<bool> Reconnect()
        {
            TinyIoC.TinyIoCContainer.Current.TryResolve(out SELROZO.Anywhere.Models.Interfaces.IAppSession appSession);

            if (appSession?.UserSettings?.CardReader?.IsBluetooth == true
                && _readerProvider is CALNOREN.Card.Reader.Core.Interfaces.IBluetoothService bts)
            {
                if (_readerProvider?.CurrentDevice != null)
                    return await bts.ConnectBluetoothDevice(_readerProvider.CurrentDevice);

                return await bts.ConnectBluetoothDevice(appSession.UserSettings?.CardReader?.BluetoothName);
            }

            switch (_readerProvider)
            {
                case CALNOREN.Card.Reader.Core.Interfaces.IAudioService ads:
                    return await ads.ConnectAudioDevice(_readerProvider.CurrentDevice);

                case CALNOREN.Card.Reader.Core.Interfaces.INetworkService ns:
                    return await ns.Reconnect();

                default:
                    return false;
            }
        }

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            // The bool result is discarded because ConnectionFailed already carries it to the
            // view.
            _ = CheckStatus();

            // && binds tighter than ||, so this reads as (settings resolved and EmvAllowed) or PAX
            // provider. Either case allows Swipe_Insert_Tap; otherwise the mode is Manual.
            Mode = TinyIoC.TinyIoCContainer.Current.TryResolve(out IApplicationSettings settings) && settings.EmvAllowed ||
                _readerProvider is CALNOREN.Card.Reader.Devices.PAX.PAXReaderProvider ?
                CheckCardMode.Swipe_Insert_Tap : CheckCardMode.Manual;
        }
    }

    /// <summary>
    /// Handles the ApplicationSelect step. It shows the identifiers stored on the state and lets
    /// the user pick one before committing it.
    /// </summary>
    public class ApplicationHandler : AbstractHandler
    {
        public ApplicationHandler(decimal amount, IMediator mediator) : base(amount, mediator) { }
        private System.Windows.Input.ICommand _nextCommand;
        public override int Step => (int)Models.Checkout.Step.ApplicationSelect;

        public System.Windows.Input.ICommand NextCommand => _nextCommand ??
            (_nextCommand = new SELROZO.Anywhere.Core.Commands.AsyncCommand(async () => {
                // Does nothing until an identifier has been picked. Once picked, the choice is
                // written back to State before the EMV provider is told.
                if (SelectedIdentifier is null) return;

                State.SelectedIdentifier = SelectedIdentifier;
                TinyIoC.TinyIoCContainer.Current.Resolve<CALNOREN.Card.Reader.Core.Interfaces.IEmvProvider>().SelecteApplication(SelectedIdentifier);
            }));

        /// <summary>
        /// Starts as an empty list, so bindings see no null before DoWork supplies the real
        /// identifiers.
        /// </summary>
        private System.Collections.Generic.IList<CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier> _identifiers = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Empty<CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier>());
        public System.Collections.Generic.IList<CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier> Identifiers
        {
            get => _identifiers;
            set => SetProperty(ref _identifiers, value);
        }

        private SELROZO.Anywhere.Core.Interfaces.ICommand<CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier> _appSelectCommand;
        /// <summary>
        /// Only changes the pending selection. NextCommand is what commits it.
        /// </summary>
        public SELROZO.Anywhere.Core.Interfaces.ICommand<CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier> AppSelectCommand => _appSelectCommand ??
            (_appSelectCommand = new SELROZO.Anywhere.Core.Commands.SyncCommand<CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier>(a => SelectedIdentifier = a));

        private CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier _selectedIdentifier;
        public CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier SelectedIdentifier
        {
            get => _selectedIdentifier;
            set => SetProperty(ref _selectedIdentifier, value);
        }

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            // Loads the list and any earlier choice from the state, so returning to this step
            // keeps the previous selection.
            Identifiers = State.ApplicationIdentifiers;
            SelectedIdentifier = State.SelectedIdentifier;
        }
    }
}
