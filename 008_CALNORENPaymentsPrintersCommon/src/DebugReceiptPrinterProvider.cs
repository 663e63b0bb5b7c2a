/*
 * Stands in for a physical receipt printer without touching any device. Opening the cash drawer
 * and printing raw text do nothing, availability is reported as true, and the model name is fixed.
 * The structured Print overloads pass the receipt fields, together with a fresh
 * DebugReceiptPrinterRequestBuilder, to the injected receipt design and return the bytes it
 * builds. For this builder those bytes are the receipt laid out as ASCII text.
 */
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CALNOREN.Payments.Printers.Common
{
    public class DebugReceiptPrinterProvider : IReceiptPrinterProvider
    {
        /// <summary>
        /// Receipt layout supplied by the constructor and shared by every structured Print
        /// overload; it drives the request builder and produces the final bytes.
        /// </summary>
        private IReceiptDesign _receiptDesign;

        public DebugReceiptPrinterProvider(IReceiptDesign receiptDesign)
        {
            _receiptDesign = receiptDesign;
        }

        public Task OpenCashDrawer()
        {
            //This is debug, do nothing

            return Task.CompletedTask;
        }

        public Task Print(string receiptText)
        {
            //This is debug. Do nothing.

            return Task.CompletedTask;
        }


        /// <summary>
        /// Flattens ReceiptData into the design's parameter list, so receiptData and its
        /// CompanyAddress must not be null. numReceiptsToPrint is forwarded unchanged to the
        /// design.
        /// </summary>
        public Task<byte[]> Print(ReceiptData receiptData, int numReceiptsToPrint = 1, bool openCashDrawer = false)
        {
            // A new builder per call matters because the builder appends into its own buffer and
            // keeps a running column position; reusing one would run this receipt's text on from
            // the previous one.
            byte[] result = _receiptDesign.GetReceiptData(new DebugReceiptPrinterRequestBuilder()
                , receiptData.CompanyName
                , receiptData.CompanyAddress.AddressLine1
                , receiptData.CompanyAddress.AddressLine2
                , receiptData.CompanyAddress.City
                , receiptData.CompanyAddress.State
                , receiptData.CompanyAddress.PostalCode
                , receiptData.Products
                , receiptData.Invoices
                , receiptData.OrderNumber
                , receiptData.TransactionDateTime
                , receiptData.PaymentInfo
                , receiptData.Installments
                , receiptData.MealPayments
                , numReceiptsToPrint
                , receiptData.PromoCode
                , receiptData.TotalSavings
                , receiptData.IsPromoCodeApplied
                , receiptData.DiscountedTotal);
            // All work is synchronous, so the bytes come back in an already completed task.
            return Task.FromResult(result);

        }

        /// <summary>
        /// Closeout receipts reuse the same header fields but replace line items and payment
        /// details with a single sales summary; CompanyAddress must again be non-null.
        /// </summary>
        public Task<byte[]> Print(CloseoutReceiptData receiptData)
        {
            byte[] result = _receiptDesign.GetReceiptData(new DebugReceiptPrinterRequestBuilder()
                , receiptData.CompanyName
                , receiptData.CompanyAddress.AddressLine1
                , receiptData.CompanyAddress.AddressLine2
                , receiptData.CompanyAddress.City
                , receiptData.CompanyAddress.State
                , receiptData.CompanyAddress.PostalCode
                , receiptData.CloseOutSalesSummary);
            return Task.FromResult(result);

        }


        /// <summary>
        /// Takes the receipt fields as separate arguments instead of a ReceiptData and runs the
        /// same layout, but the caller gets back only a completed Task with no bytes. Any exception
        /// from the design is thrown synchronously rather than through the task.
        /// </summary>
        [Obsolete]
        public Task Print(string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber, DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments, int numReceiptsToPrint,string promoCode,decimal totalSavings,bool isPromoCodeApplied, decimal discountedTotal, bool openCashDrawer = false)
        {
            //Shim to support clients that haven't been updated because OBSOLETE is only a warning.
            //Calling receipt printer would require updating multiple repos again
            byte[] result = _receiptDesign.GetReceiptData(new DebugReceiptPrinterRequestBuilder()
                                                                                                , companyName
                                                                                     , streetAddressLine1
                                                                                                , streetAddressLine2
                                                                                                , city
                                                                                                , state
                                                                                                , zip
                                                                                                , products
                                                                                                , invoices
                                                                                                , orderNumber
                                                                                                , transactionDateTime
                                                                                                , paymentInfo
                                                                                                , installments
                                                                                                , mealPayments
                                                                                                , numReceiptsToPrint
                                                                                                , promoCode
                                                                                                , totalSavings
                                                                                                , isPromoCodeApplied
                                                                                                , discountedTotal);
            return Task.CompletedTask;

        }



        /// <summary>
        /// Reports true unconditionally, so callers that check availability before printing always
        /// go ahead.
        /// </summary>
        public Task<bool> PrinterAvailable()
        {
            //Always available.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Fixed name that identifies this provider where a printer firmware model would appear.
        /// </summary>
        public string FirmwareModelName => "Debug";

    }

}
