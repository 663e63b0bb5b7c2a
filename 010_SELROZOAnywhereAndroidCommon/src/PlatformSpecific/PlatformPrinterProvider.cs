/*
 * Prints receipts through the Android print framework behind the IReceiptPrinterProvider contract.
 * The structured Print overloads have the injected receipt design render the data into bytes.
 * Those bytes are decoded as ASCII and passed to Print(string), which loads the text into an
 * off-screen WebView. When the page has loaded, the WebView's print adapter is handed to the
 * system PrintManager. Cash drawer and availability calls finish at once with fixed results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Print;
using Android.Webkit;
using CALNOREN.Payments.Printers.Common;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class PlatformPrinterProvider : IReceiptPrinterProvider
    {
        private readonly global::Android.Content.Context _context;
        private readonly IReceiptDesign _design;
        private WebView _webView;

        public PlatformPrinterProvider(IReceiptDesign design)
        {
            // The context is captured once at construction, so the provider stays tied to the
            // activity that was current when it was created.
            _context = Xamarin.Essentials.Platform.CurrentActivity;
            _design = design;
        }


        public async Task<byte[]> Print(CloseoutReceiptData receiptData)
        {
            var bytes = _design.GetReceiptData(new DebugReceiptPrinterRequestBuilder(), receiptData.CompanyName, receiptData.CompanyAddress.AddressLine1, receiptData.CompanyAddress.AddressLine2,
                receiptData.CompanyAddress.City, receiptData.CompanyAddress.State, receiptData.CompanyAddress.PostalCode, receiptData.CloseOutSalesSummary);
            // ASCII decoding turns any byte above 127 into '?', so only the ASCII part of the
            // rendered receipt reaches the printed page.
            await Print(Encoding.ASCII.GetString(bytes));
            return bytes;
        }

        public Task Print(string receiptText)
        {

            // With no PrintManager available, the call completes without printing anything.
            if (_context.GetSystemService(Context.PrintService) is not PrintManager printManager)
            {
                return Task.CompletedTask;
            }
            var webView = new WebView(_context);
            // Printing cannot start until the WebView has finished loading the text, so the print
            // job is started from the page-finished callback.
            webView.SetWebViewClient(new ReceiptWebViewClient(loadedView =>
            {
                // The adapter renders the loaded WebView content, and "Receipt" is the job name
                // shown by the system print UI.
                var printAdapter = loadedView.CreatePrintDocumentAdapter("temp");
                var builder = new PrintAttributes.Builder();
                builder.SetMinMargins(new PrintAttributes.Margins(15,15,15,15));

                printManager.Print("Receipt", printAdapter, builder.Build());
            }));
            // The receipt is loaded as plain UTF-8 text with no base URL.
            webView.LoadDataWithBaseURL(null, receiptText, "text/plain", "UTF-8", null);
            // Keeps the latest WebView referenced from the provider after this method returns,
            // while loading and printing finish.
            _webView = webView;

            // Completes at once, before the page has loaded or the print dialog has appeared.
            return Task.CompletedTask;
        }

        public async Task<byte[]> Print(ReceiptData receiptData, int numReceiptsToPrint = 1, bool openCashDrawer = false)
        {
            // numReceiptsToPrint is handled by the design when it renders the bytes; only one
            // print job is sent for the result.
            var bytes = _design.GetReceiptData(new DebugReceiptPrinterRequestBuilder(), receiptData, numReceiptsToPrint);
            await Print(Encoding.ASCII.GetString(bytes));
            return bytes;
        }

        public async Task Print(string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber, DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments, int numReceiptsToPrint, string promoCode, decimal totalSavings, bool isPromoCodeApplied , decimal discountedTotal, bool openCashDrawer = false)
        {
            // Packs the flat arguments into a ReceiptData and prints it through the overload that
            // takes a ReceiptData.
            var receiptData = new ReceiptData
            {
                CompanyName = companyName,
                CompanyAddress = new Address
                {
                    AddressLine1 = streetAddressLine1,
                    AddressLine2 = streetAddressLine2,
                    City = city,
                    State = state,
                    PostalCode = zip
                },
                Installments = installments,
                MealPayments = mealPayments,
                OrderNumber = orderNumber,
                PaymentInfo = paymentInfo,
                Products = products,
                Invoices = invoices,
                TransactionDateTime = transactionDateTime,
                PromoCode = promoCode,
                TotalSavings = totalSavings,
                IsPromoCodeApplied = isPromoCodeApplied
            };
            var bytes = await Print(receiptData, numReceiptsToPrint, openCashDrawer);
        }

        public Task OpenCashDrawer()
        {
            return Task.CompletedTask;
        }

        public Task<bool> PrinterAvailable()
        {
            // Always reports that a printer is available.
            return Task.FromResult(true);
        }

        public string FirmwareModelName => "Android Print";

        private class ReceiptWebViewClient : WebViewClient
        {
            private readonly Action<WebView> _onLoaded;
            /// <summary>
            /// Ensures _onLoaded runs at most once per client, even if OnPageFinished fires more
            /// than once for the same WebView.
            /// </summary>
            private bool _handled;

            public ReceiptWebViewClient(Action<WebView> onLoaded)
            {
                _onLoaded = onLoaded;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                if (_handled)
                {
                    return;
                }
                _handled = true;
                _onLoaded(view);
            }
        }
    }
}
