/*
 * Backs the receipt step of checkout. DoWork reads the payment results on the shared state to
 * total the cash tendered and the change, then builds the receipt actions: text, email, print and
 * open drawer. It also prefills stored contact details by card key in the background and can
 * auto-print. PrintReceipts sends one print job per checkout item, and EmailOrSms sends one
 * receipt per approved order group and saves the entered contact details back. Actions are looked
 * up by their position in Items, so their order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using CALNOREN.Card.Reader.Devices.Quest;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;
using TinyIoC;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Address = CALNOREN.Payments.Printers.Common.Models.Address;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class ReceiptHandler : AbstractHandler
    {
        private ICommand _finishCommand;
        private readonly IBasketService<ITicketList<TicketListItem>> _basketService;
        private readonly IPaymentService _paymentService;
        private readonly IReceiptPrinterProvider _printer;
        private readonly IAppSession _session;
        private bool _hideReceipts;
        private bool _hasChange;
        private decimal _change;
        private decimal _outOf;
        private IList<IReceiptItem> _items = new List<IReceiptItem>();
        /// <summary>
        /// Accepts ten digits grouped 3-3-4, with optional parentheses round the first group and an
        /// optional '-', '.', '●' or space between groups: "(555) 555-0100" matches, while the
        /// nine-digit "555555010" does not.
        /// </summary>
        private const string PhoneRegex = @"^\(?([0-9]{3})\)?[-.● ]?([0-9]{3})[-.● ]?([0-9]{4})$";

        public ReceiptHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
            TinyIoCContainer.Current.TryResolve(out _basketService);
            TinyIoCContainer.Current.TryResolve(out _paymentService);
            TinyIoCContainer.Current.TryResolve(out _printer);
            TinyIoCContainer.Current.TryResolve(out _session);
        }

        public override int Step => 7;

        public bool HideReceipts
        {
            get => _hideReceipts;
            set => SetProperty(ref _hideReceipts, value);
        }

        /// <summary>
        /// Derived from Change, so the Change setter raises this property's notification by hand.
        /// </summary>
        public bool HasChange => Change > 0;

        public decimal Change
        {
            get => _change;
            set
            {
                SetProperty(ref _change, value);
                RaisePropertyChanged(() => HasChange);
            }
        }

        public decimal OutOf
        {
            get => _outOf;
            set => SetProperty(ref _outOf, value);
        }

        public IList<IReceiptItem> Items
        {
            get =>  _items;
            set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// These null-safe reads from the state's ticket list have no setters, so DoWork raises
        /// their notifications explicitly after building the items.
        /// </summary>
        public bool IsPromoCodeApplied => State?.TicketList?.IsPromoCodeApplied ?? false;

        public decimal TotalSavings => State?.TicketList?.TotalSavings ?? 0;

        public string PromoCode => State?.TicketList?.PromoCode ?? string.Empty;

        public ICommand FinishCommand => _finishCommand ?? (_finishCommand = new Command(() =>
        {
            Mediator.Finish?.Invoke(true);
        }));

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);
            // Summing nullable decimals ignores nulls and yields 0 for an empty set, so the
            // fallback 0 applies only when PaymentResults is null; cash tendered of 20 and 10 plus
            // a null from a card payment gives OutOf 30.
            OutOf = State.PaymentResults?.Sum(x => x.Value?.Info?.CashTendered) ?? 0;

            // Store-and-forward carts hide every action whose IsVisible is set from this flag.
            HideReceipts = State.CartType == CartType.StoreForward;

            Change = State.PaymentResults?.Sum(x => x.Value.Change) ?? 0;

            // Availability is read once here, and the print and drawer commands' can-execute
            // checks and IsEnabled reuse this snapshot.
            var printerAvailable = await (_printer?.PrinterAvailable() ?? Task.FromResult(false));
            var items = new List<IReceiptItem>();
            // The text entry is added only outside Australia, and its Send button is enabled only
            // for text matching PhoneRegex. This shifts every later item: elsewhere Items holds
            // Text 0, Email 1, Print 2, Drawer 3, while in Australia it holds Email 0, Print 1,
            // Drawer 2. The Items[IsAustralia ? 0 : 1] lookups below depend on this layout.
            if (!IsAustralia)
                items.Add(new ReceiptItem("\uf4b0", "Text Receipt", "Send", new AsyncCommand<IReceiptItem>(r => EmailOrSms(r, true),
                    (r) => !string.IsNullOrEmpty(r?.Text) && Regex.IsMatch(r.Text, PhoneRegex))) { IsEntry = true, Mask = EntryMask.PhoneNumber, IsVisible = !HideReceipts });

            items.AddRange(new List<IReceiptItem>
            {
                new ReceiptItem("\uf1d8", "Email Receipt", "Send",
                    new AsyncCommand<IReceiptItem>(
                        r => EmailOrSms(r, false),
                        t =>
                        {
                            try
                            {
                                // The empty check comes first because MailAddress rejects an empty
                                // string with ArgumentException, which the FormatException catch
                                // would not handle.
                                if (string.IsNullOrEmpty(t?.Text))
                                    return false;
                                var _ = new MailAddress(t.Text);
                                return true;
                            }
                            catch (FormatException)
                            {
                                return false;
                            }
                        })) { IsEntry = true, Mask = EntryMask.Email, TextTransform = TextTransform.Lowercase, IsVisible = !HideReceipts },
                new ReceiptItem("\uf02f", "Print Receipt", "Print", new AsyncCommand<IReceiptItem>(async r =>
                {
                    // The button shows Loading, then Success held for one second, then None; each
                    // state change is posted to the main thread.
                    MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Loading);
                    await PrintReceipts();
                    MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Success);
                    await Task.Delay(1000);
                    MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.None);
                }, _ => printerAvailable)){IsEnabled = printerAvailable, IsVisible = !HideReceipts},
                new ReceiptItem("\uf788", "Open Drawer", "Open", new AsyncCommand<IReceiptItem>(async r =>
                {
                    // Unlike Print, this item is not tied to HideReceipts, and it checks printer
                    // availability again at click time, showing Error for one second when no
                    // printer is available.
                    MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Loading);
                    if (!await (_printer?.PrinterAvailable() ?? Task.FromResult(false)))
                    {
                        MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Error);
                        await Task.Delay(1000);
                        MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.None);
                        return;
                    }
                    try
                    {
                        // Any failure opening the drawer is swallowed, and the finally block still
                        // resets the button to None.
                        await (_printer?.OpenCashDrawer() ?? Task.CompletedTask);
                        MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Success);
                        await Task.Delay(1000);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    finally
                    {
                        MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.None);
                    }
                }, _ => printerAvailable)){IsEnabled = printerAvailable},
            });
            Items = items;

            await RaisePropertyChanged(() => IsPromoCodeApplied);
            await RaisePropertyChanged(() => TotalSavings);
            await RaisePropertyChanged(() => PromoCode);


            // Takes the card key of the first payment result that has one; the contact lookup runs
            // only when such a key exists.
            var ccKey = State.PaymentResults.FirstOrDefault(x => !string.IsNullOrEmpty(x.Value.CcKey)).Value?.CcKey;
            if (!string.IsNullOrEmpty(ccKey))
            {
                // DoWorkAsync is not awaited, so DoWork goes on while the lookup runs. The
                // callback does nothing on a null response; otherwise it fills the email entry
                // and, outside Australia, the text entry.
                AsyncWorker.DoWorkAsync(() => _paymentService.GetReceiptContactInfo(ccKey), response =>
                {
                    if (response == null)
                    {
                        return;
                    }
                    Items[IsAustralia ? 0 : 1].Text = response.Email;
                    if (!IsAustralia)
                        Items[0].Text = response.PhoneNumber;
                });
            }

            // Auto-print needs an available printer, the user setting switched on and visible
            // receipts. It prints NumReceiptsToAutoPrint copies per job instead of the single copy
            // a manual print sends.
            if (printerAvailable && _session?.UserSettings?.EnableAutoPrint == true &&!HideReceipts)
            {
                await MainThread.InvokeOnMainThreadAsync(() => PrintReceipts(true)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Builds one ReceiptData per checkout item in every payment result and starts all print
        /// jobs together; the returned task completes when all of them finish. The company name
        /// falls back to the current district's name when DbaName is null, the address comes from
        /// the district, and the timestamp is taken when printing.
        /// </summary>
        private Task PrintReceipts(bool autoPrint = false)
        {
            var tasks = new List<Task>();
            State.PaymentResults.ForEach(p =>
            {
                p.Value.Checkout.Items.ForEach(c =>
                {
                    var pd = new ReceiptData
                    {
                        CompanyName = c.DbaName ?? _session.CurrentDistrict?.DistrictName,
                        CompanyAddress = new Address
                        {
                            AddressLine1 = _session.CurrentDistrict?.StreetLine1,
                            AddressLine2 = _session.CurrentDistrict?.StreetLine2,
                            City = _session.CurrentDistrict?.City,
                            State = _session.CurrentDistrict?.State,
                            PostalCode = _session.CurrentDistrict?.Zip,
                        },
                        Installments = TicketListHelpers.GetInstallments(State.TicketListCopy, c),
                        MealPayments = TicketListHelpers.GetMealPayments(State.TicketListCopy, c),
                        OrderNumber = c.OrderId,
                        PaymentInfo = p.Value.Info,
                        Products = TicketListHelpers.GetProducts(State.TicketListCopy, c),
                        Invoices = TicketListHelpers.GetInvoices(State.TicketListCopy, c),
                        TransactionDateTime = DateTime.Now,
                        IsPromoCodeApplied = IsPromoCodeApplied,
                        TotalSavings = TotalSavings,
                        PromoCode = PromoCode,
                        DiscountedTotal = Amount
                    };

                    tasks.Add(_printer.Print(pd, autoPrint ? _session.UserSettings.NumReceiptsToAutoPrint : 1));
                });
            });
            return Task.WhenAll(tasks);
        }

        /// <summary>
        /// The sms flag decides whether r.Text is treated as a phone number or an email address.
        /// The receipt text is attached only when the swipe data is EMV; otherwise an empty string
        /// is sent.
        /// </summary>
        private Task EmailOrSms(IReceiptItem r, bool sms)
        {
            MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Loading);
            var receipt = string.Empty;
            if (State.SwipeData is EmvSwipeData emvData)
            {
                receipt = emvData.Receipt;
            }
            return Task.Run(() =>
            {
                // Results without checkout items are skipped. For the rest, approved items are
                // grouped by OrderGroupId and one receipt is sent per group, so three approved
                // items across two groups send two receipts.
                State.PaymentResults?.Where(c => c.Value?.Checkout?.Items != null)?.ForEach(c =>
                {
                    c.Value.Checkout.Items.Where(x => x.Result == FundingResult.Approved).GroupBy(x => x.OrderGroupId).ForEach(group =>
                    {
                        // For SMS the email is blank and the phone is stripped to digits and '+',
                        // so "(555) 555-0100" is sent as "5555550100"; for email the phone is
                        // blank.
                        _basketService.SendEmailPhoneReceipt(sms ? string.Empty : r.Text, sms ? Regex.Replace(r.Text, "[^\\d+]", "") : string.Empty, @group.Key, receipt);
                    });

                    // This return skips only the contact update for the current payment result;
                    // the remaining results are still processed.
                    if (string.IsNullOrEmpty(c.Value.CcKey)) return;
                    // Saves the current text of both entries against the card key, not only the
                    // one just sent; in Australia the phone part is always empty.
                    _paymentService.UpdateReceiptContactInfo(c.Value.CcKey, Items[IsAustralia ? 0 : 1].Text, IsAustralia ? string.Empty : Regex.Replace(Items[0].Text ?? string.Empty, "[^\\d+]", ""));
                });

                MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.Success);
            }).ContinueWith(async _ =>
            {
                // The continuation runs after the sending task ends, however it ended, and clears
                // the button state one second later.
                await Task.Delay(1000);
                MainThread.BeginInvokeOnMainThread(() => r.LayoutState = LayoutState.None);
            });
        }
    }

    /// <summary>
    /// One receipt action row: an optional entry whose text is checked by the row's command, a
    /// button, and a LayoutState the handler sets to show progress. The parameterless constructor
    /// leaves Icon empty and WatermarkText, ButtonText and Command null.
    /// </summary>
    public class ReceiptItem : Notifier, IReceiptItem
    {
        private string _text;
        private EntryMask _mask;
        private bool _isEntry;
        private LayoutState _layoutState;
        private bool _isEnabled = true;
        private bool _isVisible = true;

        public string Icon { get; } = string.Empty;

        public TextTransform TextTransform { get; set; } = TextTransform.Default;

        public ReceiptItem()
        {
        }

        public ReceiptItem(string icon, string watermarkText, string buttonText, IAsyncCommand<IReceiptItem> command)
        {
            Icon = icon;
            WatermarkText = watermarkText;
            ButtonText = buttonText;
            Command = command;
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }

        public bool IsEntry
        {
            get => _isEntry;
            set => SetProperty(ref _isEntry, value);
        }

        public string Text
        {
            get => _text;
            set
            {
                SetProperty(ref _text, value);
                // Raising IsValid on every text change re-runs the command's can-execute check as
                // the user types.
                RaisePropertyChanged(() => IsValid);
            }
        }

        public EntryMask Mask
        {
            get => _mask;
            set => SetProperty(ref _mask, value);
        }

        public string WatermarkText { get; }

        public string ButtonText { get; }

        public IAsyncCommand<IReceiptItem> Command { get; }

        /// <summary>
        /// Asks the command whether it can run with this item, then raises CanExecuteChanged so the
        /// bound button re-queries and follows the same answer.
        /// </summary>
        public bool IsValid
        {
            get
            {
                var can = (Command as ICommand).CanExecute(this);
                Command.RaiseCanExecuteChanged();
                return can;
            }
        }

        public LayoutState LayoutState
        {
            get => _layoutState;
            set => SetProperty(ref _layoutState, value);
        }
    }
}
