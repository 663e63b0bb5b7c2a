using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CALNOREN.Payments.Printers.Common.Models;

namespace CALNOREN.Payments.Printers.Common.Interfaces
{
    public interface IReceiptPrinterProvider
    {
        Task Print(string receiptText);


        /// <summary>
        /// Print a receipt giving receipt data
        /// </summary>
        /// <param name="openCashDrawer">Determines if cash drawer should be opened.</param>
        /// <returns>Printer Request</returns>
        Task<byte[]> Print(ReceiptData receiptData, int numReceiptsToPrint = 1, bool openCashDrawer = false);

        /// <summary>
        /// Print a closeout receipt giving close out receipt data
        /// </summary>
        /// <returns>Printer Request</returns>
        Task<byte[]> Print(CloseoutReceiptData receiptData);



        [System.Obsolete]
        Task Print(
            string companyName,
            string streetAddressLine1,
            string streetAddressLine2,
            string city,
            string state,
            string zip,
            List<Product> products,
            List<Product> invoices,
            string orderNumber,
            DateTime transactionDateTime,
            PaymentInfo paymentInfo,
            List<InstallmentItem> installments,
            List<MealPayment> mealPayments,
            int numReceiptsToPrint,
            string promoCode,
            decimal totalSavings,
            bool isPromoCodeApplied,
            decimal discountedTotal,
            bool openCashDrawer = false);

        /// <summary>
        /// Tell the printer connected to OPEN_CASH_DRAWER
        /// </summary>
        Task OpenCashDrawer();

        string FirmwareModelName { get; }

        /// <summary>
        /// Check if the printer is available.
        /// </summary>
        Task<bool> PrinterAvailable();
    }
}
