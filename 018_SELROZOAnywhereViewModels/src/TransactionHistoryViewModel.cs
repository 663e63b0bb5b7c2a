/*
 * Backs a transaction history screen. Initialize loads payments from the payment service since
 * StartDate into Transactions and sums them per payment method into TotalCash, TotalCheck and
 * TotalCredit. Picking a row fetches that order's items into SelectedTransaction, which the
 * refund, email-receipt, card-reader and cash-drawer commands all read. A refund either opens a
 * card-entry popup (IsAustralia and non-cash) or asks for confirmation and calls RefundOrder, with
 * an admin login modal for non-admin users. RefundOrder reports the outcome, reloads the list and
 * resets the selection. Reader errors reach OnError through a weak event manager wired in the
 * constructor.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Payments.Printers.Common.Interfaces;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Helpers;
using IDialogService = SELROZO.Anywhere.Common.Interfaces.IDialogService;
using IToastOptions = SELROZO.Anywhere.Common.Interfaces.IToastOptions;
using ToastOptions = SELROZO.Anywhere.Common.ToastOptions;
using ToastType = SELROZO.Anywhere.Common.Interfaces.ToastType;
using PaymentMethod = SELROZO.Anywhere.ViewModels.Models.Checkout.PaymentMethod;

namespace SELROZO.Anywhere.ViewModels
{
    public class TransactionHistoryViewModel : ViewModelBase
    {
        #region Fields
        private readonly IPaymentService _paymentService;
        private readonly ITransactionProvider<ITransaction> _transactionProvider;
        private readonly IReaderProvider _readerProvider;
        private readonly IReceiptPrinterProvider _receiptPrinter;
        private readonly IBasketService<ITicketList<TicketListItem>> _basketService;
        /// <summary>
        /// Holds the Error subscribers weakly. The reader callback raises through it by the name
        /// "Error", which must match the event's name for the subscribers to be found.
        /// </summary>
        private readonly DelegateWeakEventManager _cardEventManager = new DelegateWeakEventManager();
        private bool _shouldShowSyncButton;
        private decimal _totalCash;
        private decimal _totalCheck;
        private decimal _totalCredit;
        /// <summary>
        /// Admin credentials typed into the login modal. RefundOnLoginCommand passes them to
        /// RefundOrder, and they are cleared after every refund and on every toggle of the modal.
        /// </summary>
        private string _password = string.Empty;
        private string _username = string.Empty;
        /// <summary>
        /// Set true while the list loads, while a selection's items are looked up and for the whole
        /// of RefundOrder.
        /// </summary>
        private bool _transactionHistoryLoading;
        /// <summary>
        /// Covers the wait for a card during a refund and the sending of an emailed receipt.
        /// </summary>
        private bool _refundRequestLoading;
        #endregion

        #region Properties

        /// <summary>
        /// Used by IsValid with IgnoreCase; the ^ and $ anchors require the whole address to match,
        /// not just a part of it.
        /// </summary>
        private const string emailRegex = @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
        /// <summary>
        /// Holds both sale and refund records exactly as returned by the payment service; the three
        /// totals are recomputed from it after every load.
        /// </summary>
        private List<Transaction> _transactions;
        /// <summary>
        /// Set by the selection command once its items are filled in. After a successful refund it
        /// is replaced by the refunded payment, and after every RefundOrder it is reset to a new
        /// empty Transaction.
        /// </summary>
        private Transaction _selectedTransaction;
        private bool _isAdminLoginModalShowing;
        private ICommand _showHideAdminLoginPopup;
        private string _emailAddress;
        private AsyncCommand<Transaction> _selectionChangedCommand;
        private AsyncCommand _syncCommand;
        private AsyncCommand _refundCommand;
        private AsyncCommand _emailPopupCommand;
        private AsyncCommand _refundOnLoginCommand;
        private IAsyncCommand _closeCommand;
        /// <summary>
        /// One popup serves both flows; IsRefund and IsEmailReceipt pick its content and are always
        /// set together with it.
        /// </summary>
        private bool _openPopup;
        private bool _isRefund;
        private bool _isEmailReceipt;
        /// <summary>
        /// The value "IsTapping" selects a contactless read; any other value, including null,
        /// selects card insertion.
        /// </summary>
        private string _cardEntryMode;
        private IAsyncCommand _cancelCommand;
        private IAsyncCommand _openCashDrawerCommand;

        public bool TransactionHistoryLoading
        {
            get { return _transactionHistoryLoading; }
            set { SetProperty(ref _transactionHistoryLoading, value); }
        }

        public bool RefundRequestLoading
        {
            get { return _refundRequestLoading; }
            set { SetProperty(ref _refundRequestLoading, value); }
        }

        /// <summary>
        /// property to store the status of the email string and will be used to enable/disable the delivery button
        /// </summary>
        public bool IsValid => !string.IsNullOrEmpty(EmailAddress) && Regex.IsMatch(EmailAddress, emailRegex, RegexOptions.IgnoreCase);

        /// <summary>
        /// Total payments amount with cash payment method
        /// </summary>
        public decimal TotalCash
        {
            get { return _totalCash; }
            set { SetProperty(ref _totalCash, value); }
        }

        /// <summary>
        /// Total payments amount with check payment method
        /// </summary>
        public decimal TotalCheck
        {
            get { return _totalCheck; }
            set { SetProperty(ref _totalCheck, value); }
        }

        /// <summary>
        /// Total payments amount with credit payment method
        /// </summary>
        public decimal TotalCredit
        {
            get { return _totalCredit; }
            set { SetProperty(ref _totalCredit, value); }
        }

        public List<Transaction> Transactions
        {
            get { return _transactions; }
            set { SetProperty(ref _transactions, value); }
        }

        public Transaction SelectedTransaction
        {
            get { return _selectedTransaction; }
            set { SetProperty(ref _selectedTransaction, value); }
        }

        public bool IsAdminLoginModalShowing
        {
            get { return _isAdminLoginModalShowing; }
            set { SetProperty(ref _isAdminLoginModalShowing, value); }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            // IsValid has no backing field and is computed from EmailAddress, so its change is
            // raised here for the delivery button to re-evaluate.
            set { SetProperty(ref _emailAddress, value); RaisePropertyChanged(nameof(IsValid)); }
        }
        #endregion

        /// <summary>
        /// TryResolve leaves a field null when its service is not registered. ShouldShowSyncButton,
        /// SyncCommand, WireReader and OpenCashDrawerCommand check their service for null.
        /// </summary>
        public TransactionHistoryViewModel()
        {
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _transactionProvider);
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _paymentService);
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _readerProvider);
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _receiptPrinter);
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _basketService);
            WireReader();
            WireEvents();
        }

        #region Public Methods

        public override async Task Initialize()
        {
            // The == true comparison makes a missing reader count as false, so the button needs
            // both a reader reporting OutOfScope and a resolved transaction provider.
            ShouldShowSyncButton = _readerProvider?.OutOfScope == true && _transactionProvider != null;
            // The list and totals are loaded before the base initialization runs.
            await GetTransactions();
            await base.Initialize();
        }
        #endregion

        #region Properties

        public bool ShouldShowSyncButton
        {
            get { return _shouldShowSyncButton; }
            set { SetProperty(ref _shouldShowSyncButton, value); }
        }

        public string Username
        {
            get { return _username; }
            set { SetProperty(ref _username, value); }
        }
        /// <summary>
        /// Recomputed on every read. The window goes back 30 days when IsAustralia and 1 day
        /// otherwise. It is taken from UtcNow and then converted to local time, so K writes the
        /// local offset: a 01:00 UTC instant in a +10:00 zone becomes 11:00 with a +10:00 suffix.
        /// InvariantCulture keeps the digits and separators fixed.
        /// </summary>
        public string StartDate
        {
            get
            {
                var startDate = DateTime.UtcNow;
                startDate = startDate.AddDays(IsAustralia ? -30 : -1);
                startDate = startDate.ToLocalTime();
                return startDate.ToString("yyyy-MM-dd'T'HH:mm:ss.fffK", CultureInfo.InvariantCulture);

            }
        }
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The Do step replaces Transactions, and the Finally step recomputes the three totals from
        /// whatever Transactions then holds before clearing the loading flag.
        /// </summary>
        private async Task GetTransactions()
        {
            TransactionHistoryLoading = true;
            await DoWorkAsync()
                .Do(() =>
                {
                    // ToList reads the service result once, so later filters and totals reuse the
                    // same list.
                    var payments = _paymentService.GetPayments(StartDate).ToList();
                    var refunds = payments.Where(t => t.TxnType == "refund").ToList();
                    var sale = payments.Where(t => t.TxnType == "sale").ToList();
                    Transactions = payments;
                })
                .SuppressMainLoading().SetLoadingMessage("Saving Barcode...")
                .Finally(() =>
                {
                    // Each total goes through GetPaymentMethodTotal; "creditcard" gathers the card
                    // brands while "cash" and "check" match their own names.
                    TotalCash = GetPaymentMethodTotal("cash");
                    TotalCheck = GetPaymentMethodTotal("check");
                    TotalCredit = GetPaymentMethodTotal("creditcard");
                    TransactionHistoryLoading = false;
                }).Execute();
        }


        /// <summary>
        /// Matches payment method names without regard to case and sums SubTotal when IsAustralia,
        /// Total otherwise. For example, with card rows of 10 and 5 and a cash row of 3,
        /// "creditcard" gives 15 and "cash" gives 3. A list with no matches sums to 0.
        /// </summary>
        private decimal GetPaymentMethodTotal(string paymentMethod)
        {
            // Individual Card types Visa, Mastercard, Discover, AMEX should be grouped into one single category.
            if (paymentMethod == "creditcard")
            {
                // Only these four brand names feed the credit total; a card payment recorded under
                // any other name counts toward none of the three totals.
                List<string> cardTypes = new List<string> { "visa", "mastercard", "discover", "amex" };
                return Transactions.Where(c => cardTypes.Contains(c.PaymentMethod, StringComparer.InvariantCultureIgnoreCase)).Sum(c => IsAustralia ? c.SubTotal : c.Total);
            }

            return Transactions
                .Where(c => string.Compare(c.PaymentMethod, paymentMethod, StringComparison.InvariantCultureIgnoreCase) == 0)
                .Sum(c => IsAustralia ? c.SubTotal : c.Total);
        }
        #endregion

        #region Commands
        public AsyncCommand<Transaction> SelectionChangedCommand
        {
            get
            {
                // Built once and cached; the tapped row arrives as the command parameter.
                return _selectionChangedCommand ?? (_selectionChangedCommand = new AsyncCommand<Transaction>(transaction => SetSelectedTransaction(transaction)));
            }
        }

        /// <summary>
        /// A null transaction or an empty OrderId leaves SelectedTransaction unchanged.
        /// </summary>
        private  async Task SetSelectedTransaction(Transaction transaction)
        {
            TransactionHistoryLoading = true;
            await DoWorkAsync().Do(() =>
            {
                if (!string.IsNullOrEmpty(transaction?.OrderId))
                {
                    // The list rows carry no items; the full order supplies TransactionItems,
                    // which RefundOrder filters for refundable items.
                    var selectedOrder = _paymentService.GetPaymentByOrder(transaction.OrderId);
                    transaction.TransactionItems = selectedOrder.TransactionItems;
                    // Assigned only after the items are attached, so bindings on
                    // SelectedTransaction see the filled item list.
                    SelectedTransaction = transaction;
                }
            })
            .Finally(() =>
            {
                TransactionHistoryLoading = false;
            }).Execute();
        }

        public AsyncCommand SyncCommand
        {
            get
            {
                // Can execute only when a transaction provider was resolved.
                return _syncCommand ?? (_syncCommand = new AsyncCommand(ExecuteSyncCommand, obj => _transactionProvider != null));
            }
        }
        public AsyncCommand RefundCommand
        {
            get
            {
                return CreateAsyncCommand(ref _refundCommand, ExecuteRefundCommand);
            }
        }
        public AsyncCommand EmailPopupCommand
        {
            get
            {
                return CreateAsyncCommand(ref _emailPopupCommand, ExecuteEmailPopupCommand);
            }
        }
        public AsyncCommand RefundOnLoginCommand
        {
            get
            {
                // Runs after the admin login modal is submitted. When IsAustralia it repeats the
                // card wait with the CardEntryMode stored by PaymentSelectionCommand, refunds only
                // if the reader returns true and then closes the popup. Otherwise it refunds with
                // the entered credentials straight away.
                return _refundOnLoginCommand ?? (_refundOnLoginCommand = new AsyncCommand(async () =>
                {
                    if (IsAustralia)
                    {
                        RefundRequestLoading = true;
                        bool readerResult;
                        if (CardEntryMode == "IsTapping")
                        {
                            // SubTotal is the amount passed to the reader, the same field the
                            // totals use when IsAustralia, and TransactionType.Return marks the
                            // read as a refund.
                            readerResult = await _readerProvider.WaitForCard(120, SelectedTransaction.SubTotal, SelectedTransaction.Confirmation, CheckCardMode.Contactless, TransactionType.Return);
                        }
                        else
                        {
                            readerResult = await _readerProvider.WaitForCard(120, SelectedTransaction.SubTotal, SelectedTransaction.Confirmation, CheckCardMode.Insert, TransactionType.Return);
                        }
                        if (readerResult)
                        {
                            await RefundOrder(Username, Password);
                            OpenPopup = false;
                        }
                        // Cleared whether or not a card was read.
                        RefundRequestLoading = false;
                    }
                    else
                    {
                        await RefundOrder(Username, Password);
                    }
                }));
            }
        }
        public ICommand ShowHideBarcodeModalCommand
        {
            get
            {
                // Credentials are cleared both when the modal opens and when it closes, so earlier
                // entries are never reused.
                return _showHideAdminLoginPopup ?? (_showHideAdminLoginPopup = new SyncCommand(() =>
                {
                    IsAdminLoginModalShowing = !IsAdminLoginModalShowing;
                    Username = string.Empty;
                    Password = string.Empty;
                }));
            }
        }

        public IAsyncCommand CloseCommand
        {
            get
            {
                // Only hides the popup; SelectedTransaction and the stored entry mode are kept.
                return _closeCommand ?? (_closeCommand = new AsyncCommand(async () => { OpenPopup = false; }));
            }
        }
        public bool OpenPopup
        {
            get { return _openPopup; }
            set { SetProperty(ref _openPopup, value); }
        }
        public bool IsRefund
        {
            get { return _isRefund; }
            set { SetProperty(ref _isRefund, value); }
        }
        public bool IsEmailReceipt
        {
            get { return _isEmailReceipt; }
            set { SetProperty(ref _isEmailReceipt, value); }
        }
        public string CardEntryMode
        {
            get { return _cardEntryMode; }
            set { SetProperty(ref _cardEntryMode, value); }
        }
        /// <summary>
        /// A new command is built on every read. It stores the entry type chosen in the popup and
        /// does nothing more when Confirmation is null. A non-admin user gets the login modal, and
        /// RefundOnLoginCommand carries on from there. An admin goes straight to the card wait and
        /// refunds with empty credentials.
        /// </summary>
        public ICommand<string> PaymentSelectionCommand
        {
            get
            {
                return new SyncCommand<string>(async entryType =>
                {
                    CardEntryMode = entryType;
                    if (SelectedTransaction.Confirmation != null)
                    {
                        if (!AppSession.UserSettings.IsAdmin)
                        {
                            IsAdminLoginModalShowing = true;
                        }
                        else
                        {
                            RefundRequestLoading = true;
                            bool readerResult;
                            if (CardEntryMode == "IsTapping")
                            {
                                readerResult = await _readerProvider.WaitForCard(120, SelectedTransaction.SubTotal, SelectedTransaction.Confirmation, CheckCardMode.Contactless, TransactionType.Return);
                            }
                            else
                            {
                                readerResult = await _readerProvider.WaitForCard(120, SelectedTransaction.SubTotal, SelectedTransaction.Confirmation, CheckCardMode.Insert, TransactionType.Return);
                            }
                            if (readerResult)
                            {
                                await RefundOrder("", "");
                                OpenPopup = false;
                            }
                            RefundRequestLoading = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Private, so only this class subscribes. Add and remove go to the weak manager, which
        /// holds subscribers weakly.
        /// </summary>
        private event EventHandler<ReaderError> Error
        {
            add => _cardEventManager.AddEventHandler(value);
            remove => _cardEventManager.RemoveEventHandler(value);
        }

        /// <summary>
        /// Assigns OnReaderError rather than adding to it, so any callback set earlier on the same
        /// provider is replaced.
        /// </summary>
        private void WireReader()
        {
            if (_readerProvider != null)
                _readerProvider.OnReaderError = (error =>
                {
                    // The name passed must equal the event name declared above, or no handler is
                    // invoked.
                    _cardEventManager?.HandleEvent(this, error, nameof(Error));
                });
        }

        private void WireEvents()
        {
            Error += OnError;
        }

        /// <summary>
        /// Starts from a generic header and the reader's own message. A communications timeout is
        /// ignored while the reader is disconnected and reworded while it is connected. A
        /// RemoveCard error with exactly "REMOVE CARD FIRST" (case-sensitive) shows only a toast
        /// and returns. Other RemoveCard messages and all other types fall through to the alert.
        /// </summary>
        private void OnError(object sender, ReaderError error)
        {
            string header = "Payment Failed";
            var message = error.ErrorMessage;
            switch (error.ErrorType)
            {
                case ErrorType.CommunicationsTimeout:
                    if (!_readerProvider.IsConnected())
                        return;
                    if (_readerProvider.IsConnected())
                    {
                        header = "Communication Error";
                        message = "Unable to communicate with the device";
                    }
                    break;
                case ErrorType.RemoveCard:
                    if (error.ErrorMessage.Equals("REMOVE CARD FIRST"))
                    {
                        if (TinyIoC.TinyIoCContainer.Current.TryResolve(out IDialogService ds))
                        {
                            ds.SendToastAsync("Please remove card.", new ToastOptions(ToastType.Error));
                        }
                        return;
                    }
                    break;
            }
            // OnError is synchronous, so the alert is started without waiting for it to be
            // dismissed.
            DialogService.AlertAsync(message, header, "OK");
        }


        /// <summary>
        /// Checks run in order: a selection is required, then a pending device record, then the
        /// result and OrderKey checks. Card payments when IsAustralia then need a configured reader
        /// and must not already be refunds, and they open the refund popup instead of refunding
        /// here. All other payments are confirmed first, after which non-admins get the login modal
        /// and admins refund at once.
        /// </summary>
        private async Task ExecuteRefundCommand()
        {
            if (SelectedTransaction == null)
            {
                await DialogService.AlertAsync("Please select a transaction to refund.", "", "OK");
                return;
            }
            // A pending device record goes straight to the "already refunded" alert through
            // AfterRefundCallbackAlert without contacting the service.
            if (SelectedTransaction.TransactionResult == FundingResult.PendingDeviceRecord)
            {
                var result = RefundResult.PendingDeviceRecord;
                await AfterRefundCallbackAlert(result);
                return;
            }
            else
            {
                //Only process if the transaction was successfully tendered
                if (SelectedTransaction.TransactionResult != FundingResult.Success && SelectedTransaction.TransactionResult == FundingResult.Error)
                {
                    await DialogService.AlertAsync("Sorry, only successfully processed transactions can be refunded.", "", "OK");
                    return;
                }

                // Any transaction not in Error that has no OrderKey is sent to the website
                // instead.
                if (SelectedTransaction.TransactionResult != FundingResult.Error && string.IsNullOrEmpty(SelectedTransaction.OrderKey))
                {
                    await DialogService.AlertAsync("Sorry, this transaction cannot be refunded from this device. Please visit SylaTra website to refund this transaction.", "", "OK");
                    return;
                }
                // The comparison lowercases the method, so "Cash" in any case takes the
                // confirmation path.
                if (IsAustralia && SelectedTransaction.PaymentMethod.ToLower() != "cash")
                {
                    // Resolved again here rather than using _readerProvider; a NoReader
                    // registration counts as not configured.
                    TinyIoC.TinyIoCContainer.Current.TryResolve(out IReaderProvider provider);
                    if (provider == null || provider is NoReader)
                    {
                        await DialogService.AlertAsync("Terminal not configured, please configure and try again.", "Warning", "OK");
                        return;
                    }
                    if (SelectedTransaction.TxnType == "refund")
                    {
                        await DialogService.AlertAsync("This transaction was already refunded.", "Warning", "OK");
                        return;
                    }
                    // The popup opens in refund mode, and PaymentSelectionCommand continues the
                    // flow once an entry type is picked.
                    IsRefund = true;
                    IsEmailReceipt = false;
                    OpenPopup = true;
                }
                else
                {
                    // Nothing happens when the user answers No.
                    if (await DialogService.ConfirmAsync("Are you sure you want to refund this transaction?", "Warning", "Yes", "No"))
                    {
                        if (!AppSession.UserSettings.IsAdmin)
                        {
                            IsAdminLoginModalShowing = true;
                        }
                        else
                        {
                            await RefundOrder("", "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty credentials are passed when the user is already an admin; the modal path passes
        /// the typed ones.
        /// </summary>
        internal async Task RefundOrder(string adminUserName = "", string adminPassword = "")
        {
            TransactionHistoryLoading = true;
            try
            {
                if (SelectedTransaction != null)
                {
                    var eligibleItems = SelectedTransaction.TransactionItems.Where(x => x.CanBeRefunded);
                    // True when every eligible item is selected or none is, false for a mix. With
                    // three eligible items, none selected gives true, all three give true and two
                    // of three give false. No eligible items also gives true, since All over an
                    // empty sequence is true.
                    bool allItemsSelected = eligibleItems.All(x => x.IsTransactionItemSelected == false)
                                              || eligibleItems.All(x => x.IsTransactionItemSelected == true);
                    // The label ties the refund to this device through its unique identifier.
                    var refundResult = _paymentService.PaymentRefund(SelectedTransaction, selectAllByDefault: allItemsSelected, $"SELROZO.Anywhere - {Persister.GetDeviceUniqueIdentifier()}", adminUserName, adminPassword);
                    RefundResult result;
                    // A Result of 1 is treated as success. The returned payment replaces the
                    // selection before the drawer command runs, so the drawer check reads the
                    // refunded record.
                    if (refundResult.Result == 1)
                    {
                        SelectedTransaction = refundResult.Payments;
                        result = RefundResult.Success;
                        await OpenCashDrawerCommand.ExecuteAsync();
                    }
                    else
                    {
                        // A message containing "username or password" in any case maps to
                        // InvalidLogin; any other message, or no message, maps to Error.
                        result = refundResult?.Message?.ToLower().Contains("username or password") ?? false ? RefundResult.InvalidLogin : RefundResult.Error;
                    }
                    await AfterRefundCallbackAlert(result);
                }
            }
            catch (Exception ex)
            {
                // UnauthorizedAccessException is reported as bad credentials; every other
                // exception is reported as a general refund error.
                if (ex is UnauthorizedAccessException)
                {
                    var result = RefundResult.InvalidLogin;
                    await AfterRefundCallbackAlert(result);
                    return;
                }
                var e = RefundResult.Error;
                await AfterRefundCallbackAlert(e);
            }
            finally
            {
                // Runs on success, failure and exception alike: it clears the credentials, closes
                // the modal, reloads the list and totals, and then leaves an empty Transaction
                // selected.
                Username = Password = string.Empty;
                TransactionHistoryLoading = IsAdminLoginModalShowing = false;
                // GetTransactions raises and clears TransactionHistoryLoading itself, so the flag
                // ends false once the reload finishes.
                await GetTransactions();
                SelectedTransaction = new Transaction();
            }
        }

        /// <summary>
        /// Maps each result to a single alert with its own title. Error and any value without its
        /// own case fall to the default message.
        /// </summary>
        private async Task AfterRefundCallbackAlert(RefundResult result)
        {
            await DoWorkAsync().Do(async () =>
            {
                switch (result)
                {
                    case RefundResult.Success:
                        await DialogService.AlertAsync("Transaction has been refunded.", "", "OK");
                        break;
                    case RefundResult.PendingGatewayResponse:
                        await DialogService.AlertAsync("This transaction will be refunded when the device has an Internet connection.", "", "OK");
                        break;
                    case RefundResult.PendingDeviceRecord:
                        await DialogService.AlertAsync("This transaction was already refunded. Please visit SylaTra website for details.", "Warning", "OK");
                        break;
                    case RefundResult.AlreadySettled:
                        await DialogService.AlertAsync("This transaction was already settled. Cannot refund settled transactions. Please visit SylaTra website for details.", "Error", "OK");
                        break;
                    case RefundResult.InvalidLogin:
                        await DialogService.AlertAsync("Sorry, the credentials entered are incorrect. Please try again.", "Warning", "OK");
                        break;
                    default:
                        await DialogService.AlertAsync("Sorry, there was a problem refunding this transaction. Please visit SylaTra website to refund this transaction.", "Error", "OK");
                        break;
                }
            }).Execute();
        }

        /// <summary>
        /// Reuses the refund popup in receipt mode; IsRefund is cleared so the card-entry content
        /// is not shown.
        /// </summary>
        private async Task ExecuteEmailPopupCommand()
        {
            if (SelectedTransaction == null)
            {
                await DialogService.AlertAsync("Please select a transaction to send payment receipt.", "", "OK");
                return;
            }
            IsRefund = false;
            IsEmailReceipt = true;
            OpenPopup = true;
        }
        /// <summary>
        /// A new command is built on every read. The order id comes from the command parameter, and
        /// nothing is sent when the selection has no Confirmation. The call only passes the email
        /// address and order id, leaving the other arguments null.
        /// </summary>
        public ICommand<string> SendEmailCommand
        {
            get
            {
                return new SyncCommand<string>(async orderId =>
                {
                    if (SelectedTransaction.Confirmation != null)
                    {
                        RefundRequestLoading = true;
                        _basketService.SendEmailPhoneReceipt(EmailAddress, null, orderId, null);
                        RefundRequestLoading = false;
                        await DialogService.AlertAsync("Sent payment receipt successfully.", "", "OK");
                        OpenPopup = false;
                    }
                });
            }
        }
        public IAsyncCommand CancelCommand
        {
            get
            {
                // Behaves the same as CloseCommand.
                return _cancelCommand ?? (_cancelCommand = new AsyncCommand(async () => { OpenPopup = false; }));
            }
        }

        /// <summary>
        /// Fetches the provider's history and, for each entry, finds the first local transaction
        /// with the same MerchantReferenceNumber that has no GatewayTxnId yet. That transaction is
        /// checked out again with the remote AuthCode and GatewayTxnId. Only the provider's
        /// connection exception is caught and shown; any other exception leaves the method.
        /// </summary>
        private async Task ExecuteSyncCommand()
        {
            try
            {
                var trans = await _transactionProvider.GetTransactionHistory();
                foreach (var t in trans)
                {
                    // The GatewayTxnId == null test skips local records that already carry a
                    // gateway id.
                    var localTran = Transactions.FirstOrDefault(tr => tr.MerchantReferenceNumber == t.MerchantReferenceNumber && tr.GatewayTxnId == null);
                    if (localTran != null)
                    {
                        // Only AuthCode and GatewayTxnId come from the remote record; the last
                        // four digits are empty and the card type is fixed.
                        var swipeData = new SwipeData { PanLastFour = string.Empty, CardType = CardType.Visa, AuthCode = t.AuthCode, GatewayTxnId = t.GatewayTxnId };
                        BasketService.Checkout(localTran, swipeData, new PaymentMethodType(), null, null,
                            AppSession.UserSettings?.POSLocation?.SalesTag, TicketList?.PromoCode, null);
                    }
                }
            }
            catch (CALNOREN.Card.Reader.PAX.Client.PaxConnectionException)
            {
                await DialogService.AlertAsync($"We’re sorry, there was a problem connecting to your PAX device." + Environment.NewLine +"Please ensure your WiFi is turned on and try again.", "Warning", "OK");
            }
        }
        #endregion
        /// <summary>
        /// Built once and cached. It does nothing without a printer and opens the drawer only for
        /// cash or check payments, comparing lowercased enum names. Because of &amp;&amp;, printer
        /// availability is only awaited when the method matches. RefundOrder runs it after a
        /// successful refund.
        /// </summary>
        public IAsyncCommand OpenCashDrawerCommand
        {
            get
            {
                return _openCashDrawerCommand ?? (_openCashDrawerCommand = new AsyncCommand(async () =>
                {

                    if (_receiptPrinter == null)
                        return;
                    var openDrawer = (SelectedTransaction.PaymentMethod.ToLower().Equals(PaymentMethod.Cash.ToString().ToLower())
                                        || SelectedTransaction.PaymentMethod.ToLower().Equals(PaymentMethod.Check.ToString().ToLower()))
                                        && await _receiptPrinter.PrinterAvailable();
                    if (openDrawer)
                        await _receiptPrinter.OpenCashDrawer();
                }));
            }
        }
    }
}
