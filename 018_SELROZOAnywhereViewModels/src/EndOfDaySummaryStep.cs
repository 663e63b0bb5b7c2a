/*
 * Backs the end-of-day summary step: it holds the sales, bill, coin and totals data the screen
 * binds to, and the commands for printing, previewing and emailing. The constructor resolves the
 * printer, session and authentication services from the TinyIoC container. PrintReceipt copies the
 * bill and coin lists, fetches the user's details in the background, and then builds a
 * CloseoutReceiptData on the main thread for the printer. The print, preview and email commands
 * each set one of the three *Clicked flags and clear the other two, so the view sees a single
 * active mode.
 */
using Microsoft.AppCenter.Crashes;
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using CALNOREN.Payments.Printers.Common.Interfaces;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Fourth step of the end-of-day flow; all of its public properties raise change notifications
    /// through SetProperty.
    /// </summary>
    public class EndOfDaySummaryStep : Notifier, IEndofDayStep
    {
        private readonly IReceiptPrinterProvider _printer;
        private readonly IAppSession _session;

        private IAsyncCommand _clearMessageCommand;
        private IAuthenticationService _authenticationService;
        private string _summaryTextMessage;
        private CloseOutSalesSummary _closeOutSalesSummary;
        private EODSalesSummary _eODSalesSummary;
        private EODSummary _eodSummary;
        private List<EODBillDetails> _eodBillDetails;
        private List<EODCoinDetails> _eodCoinDetails;
        private string _emailIds;
        private string _emailMessage;
        private bool _emailPopup;
        private bool _printclicked;
        private bool _previewclicked;
        private bool _emailclicked;
        private bool _isBlindCount;


        /// <summary>
        /// TryResolve leaves a field null when no service of that type is registered; _printer is
        /// the only one accessed with null checks further down.
        /// </summary>
        public EndOfDaySummaryStep(Action buttonClickAction)
        {
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _printer);
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _session);
            TinyIoC.TinyIoCContainer.Current.TryResolve(out _authenticationService);
        }

        /// <summary>
        /// IsValid always returns true, so this step never blocks the flow from moving on.
        /// </summary>
        public int Step => 4;
        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Free-text notes entered by the user; PrintReceipt prints them as Notes, and
        /// ClearMessageCommand resets them to an empty string.
        /// </summary>
        public string SummaryTextMessage
        {
            get { return _summaryTextMessage; }
            set { SetProperty(ref _summaryTextMessage, value); }
        }

        public CloseOutSalesSummary CloseOutSalesSummary
        {
            get { return _closeOutSalesSummary; }
            set { SetProperty(ref _closeOutSalesSummary, value); }
        }

        public EODSalesSummary EODSalesSummary
        {
            get { return _eODSalesSummary; }
            set { SetProperty(ref _eODSalesSummary, value); }
        }

        public EODSummary EODSummary
        {
            get { return _eodSummary; }
            set { SetProperty(ref _eodSummary, value); }
        }

        public List<EODBillDetails> EODBillDetails
        {
            get { return _eodBillDetails; }
            set { SetProperty(ref _eodBillDetails, value); }
        }

        public List<EODCoinDetails> EODCoinDetails
        {
            get { return _eodCoinDetails; }
            set { SetProperty(ref _eodCoinDetails, value); }
        }

        public string EmailIds
        {
            get { return _emailIds; }
            set { SetProperty(ref _emailIds, value); }
        }

        public string EmailMessage
        {
            get { return _emailMessage; }
            set { SetProperty(ref _emailMessage, value); }
        }

        public bool EmailPopup
        {
            get { return _emailPopup; }
            set { SetProperty(ref _emailPopup, value); }
        }

        public bool PrintClicked
        {
            get { return _printclicked; }
            set { SetProperty(ref _printclicked, value); }
        }

        public bool PreviewClicked
        {
            get { return _previewclicked; }
            set { SetProperty(ref _previewclicked, value); }
        }

        public bool EmailClicked
        {
            get { return _emailclicked; }
            set { SetProperty(ref _emailclicked, value); }
        }

        public bool IsBlindCount
        {
            get { return _isBlindCount; }
            set { SetProperty(ref _isBlindCount, value); }
        }

        private AsyncCommand _printCommand;
        /// <summary>
        /// Created on first access and cached, so bindings always get the same command instance.
        /// </summary>
        public IAsyncCommand PrintCommand => _printCommand ?? (_printCommand = new AsyncCommand(async () => { await PrintReceipt(); }));

        private System.Windows.Input.ICommand _previewCommand;
        private System.Windows.Input.ICommand _emailPopupCommand;
        private System.Windows.Input.ICommand _emailPopupCloseCommand;
        private System.Windows.Input.ICommand _emailPopupSendCommand;

        public IAsyncCommand ClearMessageCommand
            => _clearMessageCommand ?? (_clearMessageCommand = new AsyncCommand(async () =>
            {
                SummaryTextMessage = string.Empty;
            }));
        /// <summary>
        /// Checks that a printer is available, marks print mode, and sends a closeout receipt built
        /// from the current summary data; PrintClicked is cleared again once the print attempt
        /// ends.
        /// </summary>
        public async Task PrintReceipt()
        {
            // With no printer resolved, the ?? supplies a completed false result, so the method
            // returns before any flag changes.
            if (!await(_printer?.PrinterAvailable() ?? Task.FromResult(false)))
            {                
                return;
            }
            PrintClicked = true;
            PreviewClicked = false;
            EmailClicked = false;
            RaisePropertyChanged("PrintClicked");
            // EODBillDetails and EODCoinDetails must be set before printing, because Select throws
            // on a null source; these copies are made before the try block.
            var EODBillDetailsForPrint = EODBillDetails.Select(a => new EODBillDetailsReceipt()
            {
                BillAmount = a.BillAmount,
                BillCount = a.BillCount,
                BillValue = a.BillValue
            }).ToList();

            var EODCoinDetailsForPrint = EODCoinDetails.Select(a => new EODCoinDetailsReceipt()
            {
                CoinAmount = a.CoinAmount,
                CoinCount = a.CoinCount,
                CoinValue = a.CoinValue
            }).ToList();

            try
            {
            // GetUserDetails runs on a thread-pool thread, and the printer call is then marshalled
            // back to the UI thread through InvokeOnMainThreadAsync.
            await Task.Run(async () =>
            {
                var userDetails = _authenticationService.GetUserDetails(_session.SessionToken);
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    // When CurrentDistrict is null, the company name and address fields print as
                    // null rather than throwing. Sales figures come from EODSalesSummary and
                    // payment totals from EODSummary, with ShortAmount written to Offset and the
                    // user's LoginId written to UserId.
                    _printer?.Print(new CloseoutReceiptData()
                    {
                        CompanyName = _session.CurrentDistrict?.DistrictName,
                        CompanyAddress = new Address()
                        {
                            AddressLine1 = _session.CurrentDistrict?.StreetLine1,
                            AddressLine2 = _session.CurrentDistrict?.StreetLine2,
                            City = _session.CurrentDistrict?.City,
                            State = _session.CurrentDistrict?.State,
                            PostalCode = _session.CurrentDistrict?.Zip
                        },
                        CloseOutSalesSummary = new CloseOutSalesSummary()
                        {
                            TaxableSales = EODSalesSummary.TaxableSales,
                            NonTaxableSales = EODSalesSummary.NonTaxableSales,
                            TotalSalesBeforeTax = EODSalesSummary.TotalSalesBeforeTax,
                            SalesTax = EODSalesSummary.SalesTax,
                            TotalSalesWithTax = EODSalesSummary.TotalSalesWithTax,
                            EODBillDetailsReceitpt = EODBillDetailsForPrint,
                            EODCoinDetailsReceitpt = EODCoinDetailsForPrint,
                            TotalCash = EODSummary.CashTotal,
                            TotalCheck = EODSummary.CheckTotal,
                            TotalCredit = EODSummary.CreditTotal,
                            TotalPayments = EODSummary.GrandTotal,
                            Offset = EODSummary.ShortAmount,
                            Notes = SummaryTextMessage,
                            IsBlindCount = IsBlindCount,
                            UserId = userDetails.LoginId
                        }
                    }
                    );
                });
            });
            }
            finally
            {
                // Resetting in finally means PrintClicked returns to false even when fetching user
                // details or printing throws.
                PrintClicked = false;
                RaisePropertyChanged("PrintClicked");
            }
        }
        /// <summary>
        /// Switches the view to preview mode and clears the print and email flags; the string
        /// parameter is ignored.
        /// </summary>
        public System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                return _previewCommand ?? (_previewCommand = new SyncCommand<string>(s =>
                {
                    PrintClicked = false;
                    PreviewClicked = true;
                    EmailClicked = false;
                 })); ;
            }
        }
       
        /// <summary>
        /// Switches to email mode and opens the email popup.
        /// </summary>
        public System.Windows.Input.ICommand EmailPopupCommand
        {
            get
            {
                return _emailPopupCommand ?? (_emailPopupCommand = new SyncCommand<string>(s =>
                {
                    PrintClicked = false;
                    PreviewClicked = false;
                    EmailClicked = true;
                    EmailPopup = true;                    
                })); ;
            }
        }
        /// <summary>
        /// Only hides the popup; EmailClicked keeps its value.
        /// </summary>
        public System.Windows.Input.ICommand EmailPopupCloseCommand
        {
            get
            {
                return _emailPopupCloseCommand ?? (_emailPopupCloseCommand = new SyncCommand(() =>
                {
                    EmailPopup= false;
                })); ;
            }
        }
        public System.Windows.Input.ICommand EmailPopupSendCommand
        {
            get
            {
                return _emailPopupSendCommand ?? (_emailPopupSendCommand = new SyncCommand(() =>
                {
                })); ;
            }
        }
    }
}
