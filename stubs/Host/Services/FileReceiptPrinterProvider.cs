// Stand-in for the receipt printer (010's PlatformPrinterProvider, Android's print service, and the Star printers):
// each receipt is rendered as 010 renders it (the design through 008's DebugReceiptPrinterRequestBuilder, plain text)
// and written to a file of its own in the receipts folder of FileSystem.AppDataDirectory; each cash-drawer opening
// is recorded in cashDrawer.log there.
using System.Text;
using CALNOREN.Payments.Printers.Common;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Host.Services
{
    public class FileReceiptPrinterProvider : IReceiptPrinterProvider
    {
        private static readonly object Lock = new object();
        private static int _sequence;
        private readonly IReceiptDesign _design;

        public FileReceiptPrinterProvider(IReceiptDesign design)
        {
            _design = design;
        }

        public static string ReceiptsDirectory => Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "receipts")).FullName;

        public async Task<byte[]> Print(CloseoutReceiptData receiptData)
        {
            var bytes = _design.GetReceiptData(new DebugReceiptPrinterRequestBuilder(), receiptData.CompanyName, receiptData.CompanyAddress.AddressLine1, receiptData.CompanyAddress.AddressLine2,
                receiptData.CompanyAddress.City, receiptData.CompanyAddress.State, receiptData.CompanyAddress.PostalCode, receiptData.CloseOutSalesSummary);
            await Print(Encoding.ASCII.GetString(bytes));
            return bytes;
        }

        public Task Print(string receiptText)
        {
            var name = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref _sequence):D3}.txt";
            File.WriteAllText(Path.Combine(ReceiptsDirectory, name), receiptText);
            return Task.CompletedTask;
        }

        public async Task<byte[]> Print(ReceiptData receiptData, int numReceiptsToPrint = 1, bool openCashDrawer = false)
        {
            var bytes = _design.GetReceiptData(new DebugReceiptPrinterRequestBuilder(), receiptData, numReceiptsToPrint);
            await Print(Encoding.ASCII.GetString(bytes));
            if (openCashDrawer)
            {
                await OpenCashDrawer();
            }

            return bytes;
        }

        [Obsolete]
        public async Task Print(string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber, DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments, int numReceiptsToPrint, string promoCode, decimal totalSavings, bool isPromoCodeApplied, decimal discountedTotal, bool openCashDrawer = false)
        {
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
                IsPromoCodeApplied = isPromoCodeApplied,
                DiscountedTotal = discountedTotal
            };
            await Print(receiptData, numReceiptsToPrint, openCashDrawer);
        }

        public Task OpenCashDrawer()
        {
            lock (Lock)
            {
                File.AppendAllText(Path.Combine(ReceiptsDirectory, "cashDrawer.log"), $"{DateTimeOffset.Now:O} cash drawer opened{System.Environment.NewLine}");
            }

            return Task.CompletedTask;
        }

        public Task<bool> PrinterAvailable()
        {
            return Task.FromResult(true);
        }

        public string FirmwareModelName => "Receipt file printer";
    }
}
