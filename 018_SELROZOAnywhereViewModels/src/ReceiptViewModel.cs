/*
 * Runs the receipt screen shown after a payment. ApplyQueryAttributes pops a ReceiptParameter from
 * NavContext. Initialize then checks for a printer, auto-prints or opens the cash drawer for cash
 * payments, and prefills contact details found by CCKey. The user can print, skip, or send the
 * receipt by email or text. The email/text path checks the input with regexes, sends one receipt
 * per approved order group and saves the contact info. Finish and email/text both close the
 * checkout, clear the ticket list and show a success toast. Initialize reads ReceiptParameter
 * without a null check, so the parameter has to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using AutoMapper;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;
using SELROZO.Anywhere.ViewModels.Parameters;
using Product = CALNOREN.Payments.Printers.Common.Models.Product;
using PaymentMethodType = CALNOREN.Payments.Printers.Common.Models.PaymentMethodType;
using System.Text.RegularExpressions;
using Xamarin.Forms.Internals;


namespace SELROZO.Anywhere.ViewModels
{
	public class ReceiptViewModel: ViewModelBase, Xamarin.Forms.IQueryAttributable
    {
        readonly IPaymentService _paymentService;
        /// <summary>
        /// Depends only on IsEmailAddress, so when neither mode is selected the placeholder reads
        /// "Mobile Number".
        /// </summary>
        public string WatermarkText
        {
            get
            {
                if (!IsEmailAddress)
                {
                    return "Mobile Number";
                
                }
                else
                {
                    return "Email Address";
                }
            }
        }
        /// <summary>
        /// Created once and cached. The checkout is closed before the ticket list is cleared and
        /// the toast is shown.
        /// </summary>
        public IAsyncCommand FinishCommand
        {
            get
            {
                return _finishCommand ?? (_finishCommand = new AsyncCommand(async () =>
                {
                    await CloseCheckout();
                    PaymentCompletion();
                }));
            }
        }

        /// <summary>
        /// The canExecute predicate keeps this disabled until a printer was found in Initialize.
        /// </summary>
        public IAsyncCommand OpenCashDrawerCommand
        {
            get
            {
                return _openCashDrawerCommand ?? (_openCashDrawerCommand = new AsyncCommand(async () =>
                {
                    await _receiptPrinter?.OpenCashDrawer();
                }, obj => IsPrinterAvailable));
            }
        }

        /// <summary>
        /// Clears the ticket items so the next sale starts empty. Shared by FinishCommand and
        /// EmailReceiptCommand.
        /// </summary>
        public void PaymentCompletion()
        {
            TicketList.ClearItems();
            DialogService.SendToast("Payment Was Successful", new ToastOptions(ToastType.Success)
            {
                Position = ToastPosition.TopCenter,
                Duration = 5000.0,
                PositionAboveTabs = false
            });
        }


        /// <summary>
        /// Only stores the dependencies; the printer check waits until Initialize.
        /// </summary>
        public ReceiptViewModel(IReceiptPrinterProvider receiptPrinterProvider, IPaymentService paymentService)
        {
            _receiptPrinter = receiptPrinterProvider;
            _paymentService = paymentService;
        }

        private IReceiptPrinterProvider _receiptPrinter;

        public ReceiptParameter ReceiptParameter { get; set; }

        public int SomeValue { get; set; }

        private IAsyncCommand _noReceiptCommand;
        private IAsyncCommand _printReceiptCommand;
        private IAsyncCommand _emailReceiptCommand;
        private IAsyncCommand _finishCommand;
        private IAsyncCommand _openCashDrawerCommand;
        private string _emailAddress;
        private string _phoneNumber;
        private bool _isEmailAddress;
        private bool _isphoneNumber;
        private bool _isPrinterAvailable;
        /// <summary>
        /// Takes ten digits in 3-3-4 groups, with optional parentheses around the first group and
        /// at most one dash, dot, bullet or space between groups, e.g. "(555) 123-4567" or
        /// "5551234567".
        /// </summary>
        private string _phoneRegex = @"^\(?([0-9]{3})\)?[-.● ]?([0-9]{3})[-.● ]?([0-9]{4})$";
        private const string emailRegex = "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$";

        public IAsyncCommand NoReceiptCommand
        {
            get
            {
                return _noReceiptCommand ?? (_noReceiptCommand = new AsyncCommand(async () =>
                {
                    await NavigateBack();
                }));
            }
        }

        public IAsyncCommand PrintReceiptCommand
        {
            get
            {
                return _printReceiptCommand ?? (_printReceiptCommand = new AsyncCommand(async () =>
                {
                    await PrintReceipt(1, false);
                }, obj => IsPrinterAvailable));
            }
        }

        /// <summary>
        /// Keeps only digits and '+', so "(555) 123-4567" becomes "5551234567" before it is sent.
        /// </summary>
        private string PhoneNumberUnFormatted => Regex.Replace(PhoneNumber, @"[^\d+]", "");

        public IAsyncCommand EmailReceiptCommand
        {
            get
            {
                return _emailReceiptCommand ?? (_emailReceiptCommand = new AsyncCommand(async () =>
                {
                    // Exits without sending or closing the checkout when the input fails the same
                    // check as the canExecute predicate.
                    if (!IsValid)
                        return;

                    await DoWorkAsync().Do(() =>
                    {
                        // Only approved items are used. Grouping by OrderGroupId gives one send
                        // per group: approved items in groups A, A, B give two sends. Both the
                        // email and the phone are passed; the field that is not in use was cleared
                        // by ShowEmailPopup or ShowTextPopup.
                        if (ReceiptParameter?.FundingConfirmationItems != null)
                        {
                            ReceiptParameter
                                .FundingConfirmationItems
                                .Where(x => x.Result == FundingResult.Approved)
                                .GroupBy(x => x.OrderGroupId)
                                .ForEach(group =>
                                {
                                    BasketService.SendEmailPhoneReceipt(EmailAddress, PhoneNumberUnFormatted, group.Key, null);
                                });
                        }

                        // Contact info is saved against CCKey only when one is present.
                        if (!string.IsNullOrEmpty(ReceiptParameter.CCKey))
                        {
                            _paymentService.UpdateReceiptContactInfo(ReceiptParameter.CCKey, EmailAddress, PhoneNumberUnFormatted);
                        }
                    }).Execute("EmailReceiptCommand");

                    // Checkout is closed only after the DoWorkAsync chain has finished.
                    await CloseCheckout();
                    PaymentCompletion();
                }, obj => IsValid));
            }
        }

        /// <summary>
        /// IsValid and IsEmailValid are computed from this value, so they are raised here, and the
        /// command's can-execute state is refreshed so the send button follows the input.
        /// </summary>
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                SetProperty(ref _emailAddress, value);
                RaisePropertyChanged("IsValid");
                RaisePropertyChanged("IsEmailValid");
                EmailReceiptCommand.RaiseCanExecuteChanged();
            }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                SetProperty(ref _phoneNumber, value);
                RaisePropertyChanged("IsPhoneValid");
                RaisePropertyChanged("IsValid");
                EmailReceiptCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Switches which field IsValid checks and which placeholder WatermarkText shows, so both
        /// are raised.
        /// </summary>
        public bool IsEmailAddress
        {
            get { return _isEmailAddress; }
            set
            {
                SetProperty(ref _isEmailAddress, value);
                RaisePropertyChanged("IsEmailValid");
                RaisePropertyChanged("IsValid");
                RaisePropertyChanged("WatermarkText");
            }
        }

        public bool IsPhoneNumber
        {
            get { return _isphoneNumber; }
            set
            {
                SetProperty(ref _isphoneNumber, value);
                RaisePropertyChanged("IsPhoneValid");
                RaisePropertyChanged("IsValid");
                RaisePropertyChanged("WatermarkText");
            }
        }

        public bool CashDrawerVisible
        {
            // Hidden when the configured printer type equals the description of CenterPay or
            // MultiTech.
            get { return AppSession.UserSettings.PrinterType != PrinterList.CenterPay.ToDescription() && AppSession.UserSettings.PrinterType != PrinterList.MultiTech.ToDescription(); }
        }

        public bool IsPrinterAvailable
        {
            get { return _isPrinterAvailable; }
            // Every set to true shows a toast with the printer's firmware model name, even if it
            // was already true, before the value is stored.
            set
            {
                if (value)
                {
                    DialogService.SendToastAsync($"Found printer '{_receiptPrinter.FirmwareModelName}'.", new ToastOptions(ToastType.Success) { Position = ToastPosition.TopCenter });
                }

                SetProperty(ref _isPrinterAvailable, value);
            }
        }

        public bool IsEmailValid => !string.IsNullOrEmpty(EmailAddress) && Regex.IsMatch(EmailAddress, emailRegex, RegexOptions.IgnoreCase);

        public bool IsPhoneValid => !string.IsNullOrEmpty(PhoneNumber) && Regex.IsMatch(PhoneNumber, _phoneRegex, RegexOptions.IgnoreCase);

        /// <summary>
        /// Checks only the field of the chosen mode. Email mode with a valid email and an empty
        /// phone gives true. When IsEmailAddress is false the phone is checked, even if
        /// IsPhoneNumber is also false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (IsEmailAddress)
                {
                    return !string.IsNullOrEmpty(EmailAddress) && IsEmailValid;
                }

                return !string.IsNullOrEmpty(PhoneNumber) && IsPhoneValid;
            }
        }

        private bool _showContactPopup;
        public bool ShowContactPopup
        {
            get
            {
                return _showContactPopup;
            }
            set 
            {
                SetProperty(ref _showContactPopup, value);
            }
        }
        /// <summary>
        /// The phone is cleared so the email send carries no stale number.
        /// </summary>
        public void ShowEmailPopup()
        {
            IsEmailAddress = true;
            IsPhoneNumber = false;
            PhoneNumber = string.Empty;
            ShowContactPopup = true;
        }

        /// <summary>
        /// The email is cleared so the text send carries no stale address.
        /// </summary>
        public void ShowTextPopup()
        {
            IsEmailAddress = false;
            IsPhoneNumber = true;
            EmailAddress = string.Empty;
            ShowContactPopup = true;
        }

        public void HideContactPopup()
        {
            ShowContactPopup = false;
        }

        public override async Task Initialize()
        {
            IsPrinterAvailable = await _receiptPrinter.PrinterAvailable();
            if (IsPrinterAvailable)
            {
                // Cash and CashWithAccountCredit payments open the drawer.
                var openCashDrawer = ReceiptParameter.PaymentInfo.PaymentMethodType == PaymentMethodType.Cash || ReceiptParameter.PaymentInfo.PaymentMethodType == PaymentMethodType.CashWithAccountCredit;
                // With auto-print on, the drawer flag goes into the print call. Otherwise the
                // drawer is opened on its own, so it opens once either way.
                if (AppSession.UserSettings.EnableAutoPrint == true)
                {
                    await PrintReceipt(AppSession.UserSettings.NumReceiptsToAutoPrint, openCashDrawer);
                }
                else if (openCashDrawer)
                {
                    await _receiptPrinter?.OpenCashDrawer();
                }
            }

            // Prefills from saved contact info. Email wins when both are present, because
            // ShowEmailPopup then clears the phone just loaded.
            if (!string.IsNullOrEmpty(ReceiptParameter.CCKey))
            {
                var receiptContactInfo = _paymentService.GetReceiptContactInfo(ReceiptParameter.CCKey);
                if (receiptContactInfo != null)
                {
                    EmailAddress = receiptContactInfo.Email;
                    PhoneNumber = receiptContactInfo.PhoneNumber;
                    if (!string.IsNullOrEmpty(EmailAddress))
                    {
                        ShowEmailPopup();
                    }
                    else if (!string.IsNullOrEmpty(PhoneNumber))
                    {
                        ShowTextPopup();
                    }
                }
            }
            // The base initialization runs last, after printing and prefill.
            await base.Initialize();
        }

        /// <summary>
        /// Prints one receipt per approved funding item, one after another, and skips null or
        /// unapproved items. The line items are built inside Task.Run, then the print call is run
        /// on the UI thread.
        /// </summary>
        async Task PrintReceipt(int numReceiptsToPrint, bool openCashDrawer)
        {
            foreach (var fundingConfirmationItem in ReceiptParameter.FundingConfirmationItems)
            {
                if (fundingConfirmationItem?.Result == FundingResult.Approved)
                {
                    await Task.Run(async () =>
                    {
                        var products = new List<Product>();
                        var invoices = new List<Product>();
                        var installments = new List<InstallmentItem>();
                        var mealPayments = new List<MealPayment>();

                        // A list stays empty when the item has no references of that kind.
                        if (fundingConfirmationItem?.ProductRefs?.Count() > 0)
                        {
                            products = TicketListHelpers.GetProducts(TicketList, fundingConfirmationItem, AppSession.UserSettings.EnableAlwaysStockOption);
                        }

                        if (fundingConfirmationItem?.InvoiceKeys?.Count() > 0)
                        {
                            invoices = TicketListHelpers.GetInvoices(TicketList, fundingConfirmationItem);
                            // Installments come from the whole ticket list, not just this item.
                            installments = TicketListHelpers.GetInstallments(TicketList);
                        }

                        if (fundingConfirmationItem?.StudentKeys?.Count() > 0)
                        {
                            mealPayments = TicketListHelpers.GetMealPayments(TicketList, fundingConfirmationItem);
                        }

                        await RunOnUiThreadAsync(async () =>
                        {
                            // The business name falls back to the district name when DbaName is
                            // null.
                            await _receiptPrinter?.Print(
                            fundingConfirmationItem.DbaName ?? AppSession.CurrentDistrict?.DistrictName,
                            AppSession.CurrentDistrict?.StreetLine1,
                            AppSession.CurrentDistrict?.StreetLine2,
                            AppSession.CurrentDistrict?.City,
                            AppSession.CurrentDistrict?.State,
                            AppSession.CurrentDistrict?.Zip,
                            products,
                            invoices,
                            fundingConfirmationItem.OrderId,
                            DateTime.Now,
                            ReceiptParameter.PaymentInfo,
                            installments,
                            mealPayments,
                            numReceiptsToPrint,
                            TicketList.PromoCode,
                            TicketList.TotalSavings,
                            TicketList.IsPromoCodeApplied,
                            0,
                            openCashDrawer);
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Does nothing when the query is null or has no "key", leaving ReceiptParameter unchanged.
        /// Otherwise the key is URL-decoded and used to pop the parameter from NavContext.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null || !query.ContainsKey("key"))
                return;

            var key = HttpUtility.UrlDecode(query["key"]);
            ReceiptParameter = NavContext.Pop<ReceiptParameter>(key, true);
        }
    }
}
