/*
 * Declares how a receipt layout is turned into the raw bytes of a printer request, with the caller
 * supplying the IPrinterRequestBuilder on every call. The sale receipt can be built from a single
 * ReceiptData object plus a copy count, or from a long list of separate address, cart, payment and
 * promotion arguments. A close-out receipt is built from company address fields and a
 * CloseOutSalesSummary. Both the close-out and the long-list sale forms also have a separately
 * named raster method.
 */
using System.Collections.Generic;
using CALNOREN.Payments.Printers.Common.Models;

namespace CALNOREN.Payments.Printers.Common.Interfaces
{
    /// <summary>
    /// Every member returns the finished printer request as a byte array, and none keeps a builder
    /// of its own.
    /// </summary>
    public interface IReceiptDesign
    {
        /// <returns>Printer Request</returns>
        byte[] GetReceiptData(
            IPrinterRequestBuilder builder, 
            ReceiptData receiptData,
            int numReceiptsToPrint);

        /// <returns>Printer Request</returns>
        byte[] GetReceiptData(
            IPrinterRequestBuilder builder,
            string companyName, 
            string streetAddressLine1, 
            string streetAddressLine2, 
            string city, 
            string state, 
            string zip,
            CloseOutSalesSummary closeOutSalesSummary);

        /// <returns>Printer Request</returns>
        byte[] GetRasterReceiptData(
            IPrinterRequestBuilder builder,
            string companyName, 
            string streetAddressLine1, 
            string streetAddressLine2, 
            string city, 
            string state, 
            string zip,
            CloseOutSalesSummary closeOutSalesSummary);

        /// <summary>
        /// Marked obsolete, so calls to it raise a compiler warning; the raster method below takes
        /// the identical parameter list and is not marked.
        /// </summary>
        [System.Obsolete]
        byte[] GetReceiptData(
            IPrinterRequestBuilder builder,
            string companyName,
            string streetAddressLine1,
            string streetAddressLine2,
            string city,
            string state,
            string zip,
            List<Product> cartItems,
            List<Product> invoices,
            string orderNumber, 
            System.DateTime transactionDateTime, 
            PaymentInfo PaymentInfo,
            List<InstallmentItem> installments,
            List<MealPayment> mealPayments,
            int numReceiptsToPrint,
            string promoCode,
            decimal totalSavings,
            bool isPromoCodeApplied,
            decimal discountedTotal);

        /// <returns>Printer Request</returns>
        byte[] GetRasterReceiptData(
            IPrinterRequestBuilder builder,
            string companyName,
            string streetAddressLine1,
            string streetAddressLine2,
            string city,
            string state,
            string zip,
            List<Product> cartItems,
            List<Product> invoices,
            string orderNumber, 
            System.DateTime transactionDateTime, 
            PaymentInfo PaymentInfo,
            List<InstallmentItem> installments,
            List<MealPayment> mealPayments,
            int numReceiptsToPrint,
            string promoCode,
            decimal totalSavings,
            bool isPromoCodeApplied,
            decimal discountedTotal);
    }
}
