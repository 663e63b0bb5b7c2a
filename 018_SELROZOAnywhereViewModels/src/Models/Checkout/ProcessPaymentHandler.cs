/*
 * Runs the payment step of a checkout: it picks a payment path from the previous handler and what
 * the shared State holds (EMV chip data, swiped card data, or a valid manual card, cash or check
 * entry), submits it through the basket service, and routes the outcome. Each path hands a
 * checkout call to AsyncWorker.DoWorkAsync, sharing the same error and timeout callbacks and the
 * same 60 timeout value. Approved payments are added to State.PaymentResults before any transition
 * to the receipt, finish or error step, and paid items are then removed from the ticket list on
 * the main thread. EMV checkout submits one order per pass and uses the error step to ask for the
 * card again while orders remain. A 15-second timer sets ShowSlowProcessing while the payment is
 * in flight.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.DataService.Models;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Dravilio.Logging.Common.Interfaces;
using TinyIoC;
using PaymentMethodType = SELROZO.Anywhere.Models.PaymentMethodType;
using PrinterPaymentMethodType = CALNOREN.Payments.Printers.Common.Models.PaymentMethodType;
using EmvData = CALNOREN.Payments.Printers.Common.Models.EmvData;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class ProcessPaymentHandler : AbstractHandler
    {
        /// <summary>
        /// The services below are resolved with TryResolve in the constructor, so any of them can
        /// be null when nothing is registered; several call sites guard with ?. for that reason.
        /// </summary>
        private readonly IBasketService<ITicketList<TicketListItem>> _basketService;
        private readonly IAppSession _appSession;
        private readonly IEmvProvider _emvProvider;
        private readonly IReceiptPrinterProvider _receiptPrinterProvider;
        private readonly IYuleLog _log;
        private readonly IEventTracker _tracker;
        /// <summary>
        /// Backing field for ShowSlowProcessing; it is cleared at the start of every DoWork and set
        /// by the slow-processing timer.
        /// </summary>
        private bool _showSlowProcessing;

        /// <summary>
        /// Passed as the timeout to every AsyncWorker.DoWorkAsync call in this class; when it is
        /// exceeded, the OnTimeout callback is the one supplied.
        /// </summary>
        private readonly int _transactionTimeout = 60;

        public ProcessPaymentHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
            // TryResolve leaves the field null rather than throwing when the type is not
            // registered.
            TinyIoCContainer.Current.TryResolve(out _basketService);
            TinyIoCContainer.Current.TryResolve(out _appSession);
            TinyIoCContainer.Current.TryResolve(out _emvProvider);
            TinyIoCContainer.Current.TryResolve(out _receiptPrinterProvider);
            TinyIoCContainer.Current.TryResolve(out _tracker);
            // The logger is resolved with Resolve, not TryResolve, and takes this class's type as
            // its "type" argument.
            _log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", typeof(ProcessPaymentHandler) } });
        }

        /// <summary>
        /// Reports 5 as this handler's step number.
        /// </summary>
        public override int Step => 5;

        public bool ShowSlowProcessing
        {
            get => _showSlowProcessing;
            // SetProperty assigns the field and lets bindings see the change.
            set => SetProperty(ref _showSlowProcessing, value);
        }

        protected override async Task DoWork(CheckoutState state)
        {
            // Cleared first so a flag left set by an earlier slow run does not show at the start
            // of a new attempt.
            ShowSlowProcessing = false;

            // The base work completes before the slow-processing timer starts and before a payment
            // path is chosen.
            await base.DoWork(state);

            // Fires every 15 seconds and sets the flag each time. With using var, the subscription
            // is disposed only when DoWork returns, which is after the chosen path has awaited its
            // checkout and callbacks. The flag is not cleared on completion.
            using var slowProcessingTimer = Observable.Interval(TimeSpan.FromSeconds(15)).Subscribe(l =>
            {
                ShowSlowProcessing = true;
            });

            // Cases are tried in order and the first match wins. EMV data takes precedence over
            // swipe data, and both take precedence over a manual card, cash or check entry. So a
            // CreditCardHandler reaches the manual card path only when neither EmvData nor
            // SwipeData is set.
            switch (Mediator.PreviousHandler)
            {
                // The blank line between stacked case labels does not break them; a
                // PaymentMethodHandler with EMV data also goes to HandleEmv.
                case PaymentMethodHandler _ when state.EmvData != null:

                case CreditCardHandler _ when state.EmvData != null:
                case ApplicationHandler _ when state.EmvData != null:
                    await HandleEmv();
                    break;

                case PaymentMethodHandler _ when state.SwipeData != null:
                case CreditCardHandler _ when state.SwipeData != null:
                case SignatureHandler _ when state.SwipeData != null:
                // Matches any previous handler that implements IPaymentMethodHandler and was not
                // caught by an earlier case.
                case IPaymentMethodHandler _ when state.SwipeData != null:
                case QuestPaymentHandler _ when state.SwipeData != null:
                    await HandleSwipe();
                    break;

                // The ?? false makes a null CreditCardPayment count as not valid, so the case is
                // skipped rather than throwing.
                case CreditCardHandler _ when state.CreditCardPayment?.IsValid ?? false:
                    await HandleManualCardCashCheck(state.CreditCardPayment.Type);
                    break;
                case CashHandler _ when state.CashPayment?.IsValid ?? false:
                    await HandleManualCardCashCheck(PaymentMethodType.Cash);
                    break;
                case CheckHandler _ when state.CheckPayment?.IsValid ?? false:
                    await HandleManualCardCashCheck(PaymentMethodType.Check);
                    break;
                // Reached when the previous handler is not listed or the state holds no usable
                // payment data for it, for example a CashHandler whose CashPayment is null or not
                // valid.
                default:
                    State.Error = new CheckoutError
                    {
                        Header = "Payment Failed",
                        ErrorType = PaymentErrorType.Regular,
                        Message = "We were unable to process the transaction. Please try again."
                    };
                    await Mediator.TransitionTo<ErrorHandler>(State);
                    break;
            }
        }

        private async Task HandleEmv()
        {
            // Runs before anything is logged or submitted, so a card brand that is not accepted
            // creates no transaction log.
            if (!AllowedCardTypes(State.EmvData.CardType))
            {
                await TransitionToError(State.EmvData.CardType);
                return;
            }

            // Converts by enum member name, so only card types whose name also exists in
            // PaymentMethodType map across.
            var pMethod = Enum.TryParse(State.EmvData.CardType.ToString(), out PaymentMethodType m)
                ? m : PaymentMethodType.Error; // there are more card types in EMV than we support

            // Creates a transaction log and returns its new reference number. The same number is
            // sent to the basket service as merchant and used later to delete the log.
            var merchant = LogTransaction(PaymentType.CreditCard);

            // Pairs each previewed order with its position. A missing ticket list, preview or
            // order list gives an empty list, which is handled by the check below.
            var orders = State.TicketList?.Preview?.Orders?.Select((o, i) => (o, i)).ToList() ?? new List<(Order, int)>();
            if (!orders.Any())
            {
                State.Error = new CheckoutError
                {
                    Header = "Processing Error",
                    Message = "Unable to locate orders to process. Please try again."
                };
                await Mediator.TransitionTo<ErrorHandler>(State);
                return;
            }

            // The list is known to be non-empty here, so this is always the first order with index
            // 0.
            var (order, index) = orders.FirstOrDefault();

            // Runs inside AsyncWorker; it throws for any cart type other than Standard or
            // WebOrders.
            Func<SELROZO.Anywhere.Models.Checkout> funcToWorkOn = () =>
            {
                switch (State.CartType)
                {
                    case CartType.Standard:
                        // A standard cart sends only the single current order with the EMV data,
                        // so a multi-order ticket needs one card read per order.
                        return _basketService.Checkout(
                            order,
                            State.EmvData,
                            pMethod,
                            merchant: merchant,
                            salesTag: _appSession?.UserSettings?.POSLocation?.SalesTag,
                            promoCode: State.TicketList?.PromoCode,
                            localShiftKey: _appSession?.CurrentShift?.ShiftKey);
                    case CartType.WebOrders:
                        // A web-order cart is checked out by its cart id rather than by order.
                        return _basketService.Checkout(
                            State.EmvData,
                            pMethod,
                            State.WebCheckout.CartId,
                            merchant: merchant,
                            salesTag: _appSession?.UserSettings?.POSLocation?.SalesTag,
                            promoCode: State.TicketList?.PromoCode,
                            localShiftKey: _appSession?.CurrentShift?.ShiftKey);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            };
            // Receives the checkout response. It has three outcomes: a gateway error message, a
            // missing or unapproved first item, or an approved order that is recorded and then
            // followed either by the next order or by the receipt or finish.
            async Task OnSuccess(SELROZO.Anywhere.Models.Checkout response)
            {
                // A null response skips this branch. It then fails the first-item check in the
                // else branch and shows the generic payment failure.
                if (!string.IsNullOrEmpty(response?.Error))
                {
                    var isPartial = false;

                    // The match is case-insensitive because the error text is lowered first.
                    if (response.Error.ToLower().Contains("partially approved"))
                    {
                        isPartial = true;
                        // Finds the first substring enclosed in matching single or double quotes,
                        // allowing backslash-escaped characters inside. Example: an error ending
                        // in 'AB=' gives the whole match 'AB=', which becomes AB once single
                        // quotes and equals signs are stripped. Double quotes are not stripped.
                        // With no match the value is empty, so only the fixed prefix is sent.
                        var match = new Regex("([\"'])(?:(?=(\\\\?))\\2.)*?\\1").Match(response.Error);
                        var value = !match.Success ? string.Empty : match.Groups[0].Value.Replace("'", "").Replace("=", "");

                        await _emvProvider.EmvProcessOnlineResult($"8A023130{value}");
                    }

                    // Any error containing "duplicate", whatever its case, becomes a Duplicate
                    // error; every other error stays Regular.
                    var errorType = response.Error.ToLower().Contains("duplicate") ? PaymentErrorType.Duplicate : PaymentErrorType.Regular;

                    if (!isPartial)
                    {
                        // A partial approval has already sent its own result above, so this fixed
                        // result is sent only for the other errors.
                        await _emvProvider.EmvProcessOnlineResult("8A023135");
                    }

                    State.Error = new CheckoutError
                    {
                        Message = errorType == PaymentErrorType.Duplicate ? "Duplicate transaction detected, please check transaction history before trying again" : response.Error,
                        ErrorType = errorType,
                        AfterError = errorType == PaymentErrorType.Duplicate ? () => Mediator.Finish(false) : (Action)null
                    };

                    await Mediator.TransitionTo<ErrorHandler>(State);
                }
                else
                {
                    var firstOrderItem = response?.Items?.FirstOrDefault();

                    // Only the first response item is checked; an empty item list and a
                    // non-approved first item both give the same failure.
                    if (firstOrderItem is null || firstOrderItem.Result != FundingResult.Approved)
                    {
                        State.Error = new CheckoutError
                        {
                            Header = "Payment Failure",
                            Message = "Error occurred processing payment. Please try again."
                        };
                        await Mediator.TransitionTo<ErrorHandler>(State);
                    }
                    else
                    {
                        // Adding to PaymentResults should happen before any transitions take place
                        var paymentInfo = new PaymentInfo
                        {
                            AuthorizationCode = firstOrderItem.AuthorizationCode,
                            PaymentMethodType = Enum.TryParse(State.EmvData.CardType.ToString(), out PrinterPaymentMethodType pMethod) ? pMethod : PrinterPaymentMethodType._NONE_, // not all EMV card types are supported
                            GatewayTxnId = firstOrderItem.GatewayTxnId,
                            CreditCardData = new CreditCardData
                            {
                                EmvData = new EmvData
                                {
                                    ApplicationLabel = State.EmvData.ApplicationLabel,
                                    AID = State.EmvData.ApplicationIdentifier,
                                    TC = State.EmvData.ApplicationCryptogram
                                },
                                CardHolderName = string.Empty,
                                PanLastFour = State.EmvData.AccountNumberLastFour,
                                EntryMode = EntryType.EMVChip
                            }
                        };
                        // EMV data supplies no cardholder name here, so the key hashes an empty
                        // name plus last four digits and month/year expiry.
                        var ccKey = CreateCcKeyHash(string.Empty, State.EmvData.AccountNumberLastFour, $"{State.EmvData.ExpiryMonth}/{State.EmvData.ExpiryYear}");

                        State.PaymentResults.Add(new KeyValuePair<string, PaymentResult>(ccKey, new PaymentResult(paymentInfo, response) { CcKey = ccKey }));

                        // The processed order is always at index 0, so the list now holds only the
                        // orders still to pay.
                        orders.RemoveAt(index);

                        // Other orders remain. The EMV transaction is completed, paid items are
                        // removed, and the MultipleOrders error screen tells the operator to
                        // present the card again for the next order.
                        if (orders.Count >= 1)
                        {
                            var orderItem = response.Items?.FirstOrDefault();

                            if (orderItem is null)
                            {
                                return;
                            }

                            // Complete transaction on EMV provider for successful transaction
                            if (orderItem.Result == FundingResult.Approved)
                            {
                                // The issuer response from the gateway is appended to a fixed
                                // prefix and passed back to the card reader.
                                await _emvProvider.EmvProcessOnlineResult($"8A023030{orderItem.EmvIssuerResp}");
                                // Not awaited, so the removal is queued to the main thread and
                                // this method carries on to the error transition without waiting
                                // for it.
                                MainThread.InvokeOnMainThreadAsync(() =>
                                {
                                    RemoveCompletedProductsFromTicketList(response.Items);
                                    RemoveCompletedInvoicesFromTicketList(response.Items);
                                    RemoveCompletedMealPaymentsFromTicketList(response.Items);
                                });
                            }
                            else
                            {
                                await _emvProvider.EmvProcessOnlineResult($"8A023035{orderItem.EmvIssuerResp}");
                            }

                            State.Error = new CheckoutError
                            {
                                Header = "Multiple Orders Detected",
                                Message = $"Please remove the card if inserted, tap process next order, then re-insert or tap the card again.{Environment.NewLine}{Environment.NewLine}Order {State.PaymentResults.Count} of {State.OrderCount} processed.",
                                ErrorType = PaymentErrorType.MultipleOrders
                            };
                            // Narrows the preview to the remaining orders, so the next pass
                            // through HandleEmv takes the next one as its first order.
                            State.TicketList.Preview.Orders = orders.Select(x => x.o);

                            await Mediator.TransitionTo<ErrorHandler>(State);
                        }
                        else
                        {
                            // Uses the first approved item. If none is found, the null issuer
                            // response interpolates as empty and only the prefix is sent.
                            var orderItem = response.Items?.FirstOrDefault(x => x.Result == FundingResult.Approved);
                            var emvIssuerRsp = $"8A023030{orderItem?.EmvIssuerResp}";
                            await _emvProvider.EmvProcessOnlineResult(emvIssuerRsp);

                            // The receipt step is entered only when receipts are enabled;
                            // otherwise the checkout finishes as successful right away.
                            if (ReceiptsAllowed)
                                await Mediator.TransitionTo<ReceiptHandler>(State);
                            else
                                Mediator.Finish?.Invoke(true);

                            // last transaction processed
                            MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                RemoveCompletedProductsFromTicketList(response.Items);
                                RemoveCompletedInvoicesFromTicketList(response.Items);
                                RemoveCompletedMealPaymentsFromTicketList(response.Items);
                            });

                            // The transaction log is deleted only after the final order is
                            // approved. On every error, failure or timeout path it is left in
                            // place.
                            TransactionLogHelper.DeleteTransactionLog(State.TicketList, merchant);
                        }
                    }
                }
            }
            // The null third argument leaves that callback unset. Success, error and timeout are
            // each handled by the callbacks passed here.
            await AsyncWorker.DoWorkAsync(funcToWorkOn, OnSuccess, null, OnError, OnTimeout, timeout: _transactionTimeout);
        }

        private async Task HandleSwipe()
        {
            if (!AllowedCardTypes(State.SwipeData.CardType))
            {
                await TransitionToError(State.SwipeData.CardType);
                return;
            }

            // A swiped card's type is mapped by member name just as in the EMV path, falling back
            // to Error.
            var pMethod = Enum.TryParse(State.SwipeData.CardType.ToString(), out PaymentMethodType m)
                ? m : PaymentMethodType.Error; // there are more card types in EMV than we support

            var merchant = LogTransaction(PaymentType.CreditCard);

            Func<SELROZO.Anywhere.Models.Checkout> funcToWorkOn = () =>
            {
                switch (State.CartType)
                {
                    case CartType.Standard:
                        // Unlike EMV, a swipe checks out the whole ticket list in one call and
                        // includes any captured signature.
                        return _basketService.Checkout(
                            State.TicketList,
                            State.SwipeData,
                            pMethod,
                            merchant: merchant,
                            salesTag: _appSession?.UserSettings?.POSLocation?.SalesTag,
                            signatureBytes: State.SignatureBytes,
                            promoCode: State.TicketList?.PromoCode,
                            localShiftKey: _appSession?.CurrentShift?.ShiftKey);
                    case CartType.WebOrders:
                        return _basketService.Checkout(
                           State.SwipeData,
                            pMethod,
                            State.WebCheckout.CartId,
                            merchant: merchant,
                            salesTag: _appSession?.UserSettings?.POSLocation?.SalesTag,
                            signatureBytes: State.SignatureBytes,
                            promoCode: State.TicketList?.PromoCode,
                            localShiftKey: _appSession?.CurrentShift?.ShiftKey);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            };
            // A response can carry several items. Either all are approved and the payment is
            // recorded, or at least one failed and the error lists every item's result.
            async Task OnSuccess(SELROZO.Anywhere.Models.Checkout response)
            {
                if (!string.IsNullOrEmpty(response?.Error))
                {
                    // The gateway text is used unless the duplicate check below replaces it.
                    State.Error = new CheckoutError { Message = response.Error };

                    // Matches "duplicate" in any case. The error then gets fixed guidance, and
                    // dismissing it finishes the checkout as unsuccessful.
                    if (response.Error.ToLower().Contains("duplicate"))
                    {
                        State.Error.ErrorType = PaymentErrorType.Duplicate;
                        State.Error.AfterError = () => Mediator.Finish(false);
                        State.Error.Message = "Duplicate transaction detected, please check transaction history before trying again";
                    }

                    await Mediator.TransitionTo<ErrorHandler>(State);
                }
                else
                {
                    var firstOrderItem = response?.Items?.FirstOrDefault();

                    // This also guarantees at least one item, so the All, Any and Aggregate calls
                    // below never run on an empty list.
                    if (firstOrderItem is null)
                    {
                        State.Error = new CheckoutError
                        {
                            Header = "Payment Failure",
                            Message = "Error occurred processing payment. Please try again."
                        };
                        await Mediator.TransitionTo<ErrorHandler>(State);
                        return;
                    }

                    // Add payment result BEFORE any transition happens
                    if (response.Items.All(arg => arg.Result == FundingResult.Approved))
                    {
                        // With receipts disabled, the checkout finishes as successful without
                        // adding a payment result or removing paid items from the ticket list.
                        if (ReceiptsAllowed)
                        {
                            // A swipe provides the cardholder name and expiry string, so the key
                            // hashes name, last four digits and expiry.
                            var ccKey = CreateCcKeyHash(State.SwipeData.CardHolderName, State.SwipeData.PanLastFour, State.SwipeData.ExpiryDate);
                            var paymentInfo = new PaymentInfo
                            {
                                AuthorizationCode = firstOrderItem.AuthorizationCode,
                                PaymentMethodType = Enum.TryParse(State.SwipeData.CardType.ToString(), out PrinterPaymentMethodType pMethod) ? pMethod : PrinterPaymentMethodType._NONE_, // not all EMV card types are supported
                                GatewayTxnId = firstOrderItem.GatewayTxnId,
                                CreditCardData = new CreditCardData
                                {
                                    CardHolderName = State.SwipeData.CardHolderName,
                                    PanLastFour = State.SwipeData.PanLastFour,
                                    EntryMode = State.SwipeData.EntryType
                                }
                            };
                            // Recorded before the receipt transition so the receipt step can find
                            // it.
                            State.PaymentResults.Add(new KeyValuePair<string, PaymentResult>(ccKey, new PaymentResult(paymentInfo, response) { CcKey = ccKey }));
                            await Mediator.TransitionTo<ReceiptHandler>(State);
                            // Queued after the receipt transition is awaited and not itself
                            // awaited.
                            MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                RemoveCompletedProductsFromTicketList(response.Items);
                                RemoveCompletedInvoicesFromTicketList(response.Items);
                                RemoveCompletedMealPaymentsFromTicketList(response.Items);
                            });
                        }
                        else
                        {
                            Mediator.Finish?.Invoke(true);
                        }
                    }

                    // Given at least one item, this is true exactly when the All check above was
                    // false, so a response goes down only one of the two paths.
                    if (response.Items.Any(arg => arg.Result != FundingResult.Approved))
                    {
                        // Removes only the approved items' products, invoices and meal payments;
                        // the failed ones stay on the ticket list for another attempt.
                        MainThread.InvokeOnMainThreadAsync(() =>
                        {
                            RemoveCompletedProductsFromTicketList(response.Items);
                            RemoveCompletedInvoicesFromTicketList(response.Items);
                            RemoveCompletedMealPaymentsFromTicketList(response.Items);
                        });

                        State.Error = new CheckoutError
                        {
                            Header = "Payment Error",
                            Message = $"One or more transactions did not process successfully. {response.Items.Select(arg => GetFundingResultDescription(arg.Result)).Aggregate((arg1, arg2) => $"{arg1}, {arg2}")}"
                        };

                        await Mediator.TransitionTo<ErrorHandler>(State);
                    }
                    else
                    {
                        // The transaction log is deleted only when every item was approved.
                        TransactionLogHelper.DeleteTransactionLog(State.TicketList, merchant);
                    }
                }
            }
            await AsyncWorker.DoWorkAsync(funcToWorkOn, OnSuccess, onError: OnError, onTimeout: OnTimeout, timeout: _transactionTimeout);
        }

        /// <summary>
        /// Covers manually keyed cards, cash and check. No transaction log is created on this path,
        /// and cash or check checkouts use an empty SwipeData in place of card data.
        /// </summary>
        private async Task HandleManualCardCashCheck(PaymentMethodType paymentMethodType)
        {
            Func<SELROZO.Anywhere.Models.Checkout> funcToWorkOn = () =>
            {
                SELROZO.Anywhere.Models.Checkout response;
                switch (State.CartType)
                {
                    case CartType.Standard:
                        switch (paymentMethodType)
                        {
                            case PaymentMethodType.Cash:
                            case PaymentMethodType.Check:
                                response = _basketService.Checkout(
                                    State.TicketList,
                                    new SwipeData(),
                                    paymentMethodType,
                                    checkNumber: State.CheckPayment?.CheckNumber,
                                    salesTag: _appSession.UserSettings?.POSLocation?.SalesTag,
                                    promoCode: State.TicketList?.PromoCode,
                                    localShiftKey: _appSession.CurrentShift?.ShiftKey);
                                break;
                            default:
                                {
                                    // Every method other than cash or check is treated as a
                                    // manually keyed card.
                                    response = CheckoutCC();
                                    break;
                                }
                        }
                        break;
                    case CartType.WebOrders:
                        switch (paymentMethodType)
                        {
                            case PaymentMethodType.Cash:
                            case PaymentMethodType.Check:
                                response = _basketService.Checkout(
                                    new SwipeData(),
                                    paymentMethodType,
                                    State.WebCheckout.CartId,
                                    checkNumber: State.CheckPayment?.CheckNumber,
                                    salesTag: _appSession.UserSettings?.POSLocation?.SalesTag,
                                    promoCode: State.TicketList?.PromoCode,
                                    localShiftKey: _appSession.CurrentShift?.ShiftKey);
                                break;
                            default:
                                response = CheckoutCC();
                                break;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return response;
            };

            SELROZO.Anywhere.Models.Checkout CheckoutCC()
            {
                // A new CultureInfo is built from the current culture's LCID so its calendar can
                // be changed. The current culture object may be read-only, and setting
                // TwoDigitYearMax on a read-only calendar throws.
                var culture = new CultureInfo(CultureInfo.CurrentCulture.LCID);
                // Makes two-digit years parse into 2000–2099, so "27" is read as 2027 rather than
                // a year in the 1900s.
                culture.Calendar.TwoDigitYearMax = 2099;
                var dt = State.CreditCardPayment.Expiry;

                var cardInfo = new ManualEntryCardData()
                {
                    CardNumber = State.CreditCardPayment.CreditCard.Replace(" ", ""),
                    ExpirationDate = !string.IsNullOrEmpty(dt) ?
                        DateTime.TryParseExact(dt, "MM/yy", culture, DateTimeStyles.None, out var result) ?
                        $"{result:MM/yyyy}" :
                        State.CreditCardPayment.Expiry :
                        State.CreditCardPayment.Expiry,
                    SecurityCode = State.CreditCardPayment.Code,
                    PostalCode = State.CreditCardPayment.Zip,
                    PaymentMethodType = State.CreditCardPayment.Type.ToString()
                };

                SELROZO.Anywhere.Models.Checkout response;
                switch (State.CartType)
                {
                    case CartType.Standard:
                        // The nulls fill the positional card-data slots that a manual entry does
                        // not use; only cardInfo carries the card details.
                        response = _basketService?.Checkout(
                            State.TicketList,
                            null,
                            State.CreditCardPayment.Type,
                            cardInfo,
                            null,
                            null,
                            salesTag: _appSession.UserSettings?.POSLocation?.SalesTag,
                            promoCode: State.TicketList?.PromoCode,
                            localShiftKey: _appSession.CurrentShift?.ShiftKey);
                        break;
                    case CartType.WebOrders:
                        response = _basketService?.Checkout(
                            null,
                            State.CreditCardPayment.Type,
                            State.WebCheckout.CartId,
                            cardInfo,
                            null,
                            null,
                            salesTag: _appSession.UserSettings?.POSLocation?.SalesTag,
                            promoCode: State.TicketList?.PromoCode,
                            localShiftKey: _appSession.CurrentShift?.ShiftKey);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return response;
            }

            async Task OnSuccess(SELROZO.Anywhere.Models.Checkout response)
            {
                // A gateway error on this path is always shown as given, with no duplicate
                // handling and no follow-up action.
                if (!string.IsNullOrEmpty(response?.Error))
                {
                    var errorModel = new CheckoutError { Message = response.Error };
                    State.Error = errorModel;

                    await Mediator.TransitionTo<ErrorHandler>(State);
                }
                else
                {
                    var firstOrderItem = response?.Items?.FirstOrDefault();

                    if (firstOrderItem is null)
                    {
                        State.Error = new CheckoutError
                        {
                            Header = "Payment Failure",
                            Message = "Error occurred processing payment. Please try again."
                        };
                        await Mediator.TransitionTo<ErrorHandler>(State);
                        return;
                    }

                    // Add payment result BEFORE any transition happens
                    if (response.Items.All(arg => arg.Result == FundingResult.Approved))
                    {
                        // The card branch comes first; cash and check are handled in the else
                        // branch below.
                        if (paymentMethodType != PaymentMethodType.Cash && paymentMethodType != PaymentMethodType.Check)
                        {
                            var paymentInfo = new PaymentInfo
                            {
                                AuthorizationCode = firstOrderItem.AuthorizationCode,
                                PaymentMethodType = Enum.TryParse(State.CreditCardPayment.Type.ToString(), out PrinterPaymentMethodType pMethod) ? pMethod : PrinterPaymentMethodType._NONE_,
                                CreditCardData = new CreditCardData
                                {
                                    CardHolderName = State.CreditCardPayment.Name,
                                    PanLastFour = State.CreditCardPayment.CreditCard.Substring(State.CreditCardPayment.CreditCard.Length - 4, 4),
                                    EntryMode = EntryType.Manual
                                }
                            };
                            // Passes the expiry as typed. CreateCcKeyHash reduces both "03/27" and
                            // "03/2027" to "0327", so either form gives the same key.
                            var ccKey = CreateCcKeyHash(State.CreditCardPayment.Name, paymentInfo.CreditCardData.PanLastFour, State.CreditCardPayment.Expiry);
                            State.PaymentResults.Add(new KeyValuePair<string, PaymentResult>(ccKey, new PaymentResult(paymentInfo, response) { CcKey = ccKey }));

                            if (ReceiptsAllowed)
                            {
                                await Mediator.TransitionTo<ReceiptHandler>(State);
                            }
                            else
                            {
                                Mediator.Finish?.Invoke(true);
                            }

                            MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                RemoveCompletedProductsFromTicketList(response.Items);
                                RemoveCompletedInvoicesFromTicketList(response.Items);
                                RemoveCompletedMealPaymentsFromTicketList(response.Items);
                            });
                        }
                        else
                        {
                            //cash receipts must print before the 'MainThread.InvokeOnMainThreadAsync' code that follows
                            var checkNum = paymentMethodType == PaymentMethodType.Check ? State.CheckPayment.CheckNumber : null;
                            // Change is tendered minus due. Example: 50.00 tendered on 42.50 gives
                            // 7.50. Checks always give 0.
                            var change = paymentMethodType == PaymentMethodType.Cash ? State.CashPayment.Amount - State.Amount : 0m;
                            var paymentInfo = new PaymentInfo
                            {
                                PaymentMethodType = Enum.TryParse(paymentMethodType.ToString(), out PrinterPaymentMethodType pMethod) ? pMethod : PrinterPaymentMethodType._NONE_,
                                GatewayTxnId = firstOrderItem.GatewayTxnId,
                                CashTendered = paymentMethodType == PaymentMethodType.Cash ? State.CashPayment.Amount : State.CheckPayment.Amount,
                                CashChange = change,
                                CheckNumber = checkNum
                            };
                            var result = new PaymentResult(paymentInfo, response)
                            {
                                Change = change
                            };
                            // Cash and check results are keyed by the method name ("Cash" or
                            // "Check") instead of a card hash.
                            State.PaymentResults.Add(new KeyValuePair<string, PaymentResult>($"{paymentMethodType}", result));

                            if (ReceiptsAllowed)
                            {
                                await Mediator.TransitionTo<ReceiptHandler>(State);
                            }
                            else
                            {
                                Mediator.Finish?.Invoke(true);
                            }

                            // A missing printer provider counts as no printer, so the drawer is
                            // not opened. The drawer opens for checks as well as cash whenever a
                            // printer is available.
                            if ((await (_receiptPrinterProvider?.PrinterAvailable() ?? Task.FromResult(false))))
                            {
                                await _receiptPrinterProvider.OpenCashDrawer();
                            }

                            MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                RemoveCompletedProductsFromTicketList(response.Items);
                                RemoveCompletedInvoicesFromTicketList(response.Items);
                                RemoveCompletedMealPaymentsFromTicketList(response.Items);
                            });
                        }
                    }

                    if (response.Items.Any(arg => arg.Result != FundingResult.Approved))
                    {
                        // Unlike the other clean-ups, this one is awaited, so paid items are gone
                        // before the error is shown.
                        await MainThread.InvokeOnMainThreadAsync(() =>
                        {
                            RemoveCompletedProductsFromTicketList(response.Items);
                            RemoveCompletedInvoicesFromTicketList(response.Items);
                            RemoveCompletedMealPaymentsFromTicketList(response.Items);
                        });

                        State.Error = new CheckoutError
                        {
                            Message = $"One or more transactions did not process successfully. {response.Items.Select(arg => GetFundingResultDescription(arg.Result)).Aggregate((arg1, arg2) => $"{arg1}, {arg2}")}",
                            AfterError = () => Mediator.TransitionTo<StartHandler>(State)
                        };

                        await Mediator.TransitionTo<ErrorHandler>(State);
                    }
                }
            }
            await AsyncWorker.DoWorkAsync(funcToWorkOn, OnSuccess, onError: OnError, onTimeout: OnTimeout, timeout: _transactionTimeout);
        }

        /// <summary>
        /// Used when the card brand is not accepted; the message names the card type by its enum
        /// name.
        /// </summary>
        private async Task TransitionToError(CardType cardType)
        {
            State.Error = new CheckoutError
            {
                Header = "Credit Card Error",
                Message = $"{cardType} is not an allowed card type."
            };

            await Mediator.TransitionTo<ErrorHandler>(State);
        }

        /// <summary>
        /// Some cases append to the empty string and so start with a space, for example Denied
        /// gives " The transaction was not processed." The grouped cases from Referral to Allow
        /// return an empty string, and any unlisted result gets the unknown-error text.
        /// </summary>
        private string GetFundingResultDescription(FundingResult fundingResult)
        {
            var description = string.Empty;
            switch (fundingResult)
            {
                case FundingResult.Voided:
                case FundingResult.InternalError:
                    description = "There was an error, please contact support for further assistance.";
                    break;
                case FundingResult.Timeout:
                    description = "There was an error attempting to connect to the payment gateway.";
                    break;
                case FundingResult.Duplicate:
                    description += " The transaction is a duplicate of one completed previously.";
                    break;
                case FundingResult.Denied:
                    description += " The transaction was not processed.";
                    break;
                case FundingResult.EBTOutOfBalance:
                    description += " Please try again later.";
                    break;
                case FundingResult.Approved:
                    description = "The transaction was successful.";
                    break;
                case FundingResult.Declined:
                    description = "The transaction was declined.";
                    break;
                case FundingResult.Referral:
                case FundingResult.CommunicationError:
                case FundingResult.DoNotHonor:
                case FundingResult.InactiveAccount:
                case FundingResult.ExceedsApprovalAmountLimit:
                case FundingResult.TransactionNotSupported:
                case FundingResult.Allow:
                    break;
                default:
                    description = "There was an unknown error.";
                    break;
            }
            return description;
        }

        private void RemoveCompletedProductsFromTicketList(IEnumerable<FundingConfirmationItem> response)
        {
            // Only approved items contribute keys. An item carries product, invoice and student
            // keys, and each removal uses one kind.
            var keys = response.Where(arg => arg.Result == FundingResult.Approved).SelectMany(arg => arg.ProductRefs);
            // Removes every product line whose ProductKey equals one of the approved product
            // references.
            State.TicketList.RemoveAll<string, ProductTicketListItem>(keys, (item, arg) => item.Product.ProductKey == arg);
        }

        private void RemoveCompletedInvoicesFromTicketList(IEnumerable<FundingConfirmationItem> response)
        {
            var keys = response.Where(arg => arg.Result == FundingResult.Approved).SelectMany(arg => arg.InvoiceKeys);
            State.TicketList.RemoveAll<string, InvoiceTicketListItem>(keys, (item, arg) => item.Invoice.InvoiceKey == arg);
        }

        private void RemoveCompletedMealPaymentsFromTicketList(IEnumerable<FundingConfirmationItem> response)
        {
            var keys = response.Where(arg => arg.Result == FundingResult.Approved).SelectMany(arg => arg.StudentKeys);
            State.TicketList.RemoveAll<string, MealPaymentTicketListItem>(keys, (item, arg) => item.Student.StudentKey == arg);
            // The update message is published only here. Every caller runs this removal last of
            // the three, so listeners see the ticket list after all removals.
            TinyIoCContainer.Current.Resolve<TinyMessenger.ITinyMessengerHub>().Publish(new TicketListUpdateMessage(this));
        }

        /// <summary>
        /// Builds a stable hex key for a card. The expiry has its slashes removed, and a year
        /// longer than two digits is cut to its last two: "12/2025" becomes "122025" and then
        /// "1225", while "12/25" stays "1225". Name, last four digits and expiry are joined, hashed
        /// with SHA-1 over the platform's default text encoding, and written as 40 uppercase hex
        /// characters. A null expiry throws.
        /// </summary>
        private static string CreateCcKeyHash(string nameOnCard, string panLastFour, string expiryDate)
        {
            var exp = expiryDate.Replace("/", "");
            if (exp.Length > 4)
            {
                exp = exp.Substring(0, 2) + exp.Substring(4);
            }

            var value = nameOnCard + panLastFour + exp;
            var hash = SHA1.Create().ComputeHash(Encoding.Default.GetBytes(value));

            var sb = new StringBuilder();
            foreach (var b in hash)
            {
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// A null EnableReceipt setting counts as receipts disabled.
        /// </summary>
        private bool ReceiptsAllowed => _appSession.UserSettings.EnableReceipt ?? false;

        private string LogTransaction(PaymentType paymentType, int transactionResult = 0, string accountNumber = null, string checkNumber = null, string orderKey = null, string creditcardType = null)
        {
            // Each call generates a new reference number, so every card attempt gets its own
            // transaction log.
            var merchant = CALNOREN.Card.Reader.Platform.GenerateReferenceNumber();

            TransactionLogHelper.CreateTransactionLog(State.TicketList, merchant, paymentType, transactionResult, accountNumber, checkNumber, orderKey, creditcardType);

            return merchant;
        }

        private bool AllowedCardTypes(CardType paymentMethodType)
        {
            // With no accepted-methods data, every card is rejected.
            if (State?.AcceptedPaymentMethods == null) return false;
            switch (paymentMethodType)
            {
                case CardType.MasterCard: return State.AcceptedPaymentMethods.IsMasterCardAccepted;
                case CardType.Visa: return State.AcceptedPaymentMethods.IsVisaAccepted;
                case CardType.Discover: return State.AcceptedPaymentMethods.IsDiscoverAccepted;
                case CardType.Amex: return State.AcceptedPaymentMethods.IsAmexCardAccepted;
                // Only MasterCard, Visa, Discover and Amex can be accepted; every other card type
                // is rejected.
                default: return false;
            }
        }

        /// <summary>
        /// Shows a generic failure message and keeps the exception details in the log.
        /// </summary>
        private void OnError(Exception ex)
        {
            State.Error = new CheckoutError { Header = "Payment Failure", Message = "Error occurred processing payment. Please try again." };

            _log?.Error(() => $"[ProcessPaymentHandler] Error: {ex.Message}", ex);

            // The transition is queued onto the main thread and not awaited, since this callback
            // returns void.
            MainThread.BeginInvokeOnMainThread(() => Mediator.TransitionTo<ErrorHandler>(State));
        }

        private void OnTimeout()
        {
            // The timeout is logged as a warning, and the transition is queued on the main thread
            // as in OnError.
            State.Error = new CheckoutError { Header = "Timed Out", Message = "Timed out waiting for response. Please try again." };
            _log?.Warn(() => $"[ProcessPaymentHandler] Transaction timed out.");
            MainThread.BeginInvokeOnMainThread(() => Mediator.TransitionTo<ErrorHandler>(State));
        }
    }
}
