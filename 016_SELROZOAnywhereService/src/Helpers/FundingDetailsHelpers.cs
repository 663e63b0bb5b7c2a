/*
 * Splits a ticket list or a stored transaction into three funding groups and returns them as one
 * tuple: invoice payments keyed by invoice key, store purchases as MobileStoreItem records, and
 * meal payments keyed by student key. The ticket-list overload sorts items by their runtime item
 * class, while the transaction overload sorts them by which of InvoiceKey and ProductKey are set.
 * A null source makes all three tuple elements null, because the null-conditional operator skips
 * the whole chain.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;
using System.Linq;

namespace SELROZO.Anywhere.Service.Helpers
{
    /// <summary>
    /// Class that provides extra methods for a TicketList.
    /// </summary>
    public static class FundingDetailsHelpers
    {
        /// <summary>
        /// Gets the underlying funding details of a prduct or invoice.
        /// </summary>
        /// <param name="ticketList"></param>
        /// <returns></returns>
        public static (Dictionary<string, decimal> phoneFundingDetails, IEnumerable<MobileStoreItem> storeFundingDetails, Dictionary<string, decimal> mealFundingDetails) GetFundingDetails(this ITicketList<TicketListItem> ticketList)
        {
            // Each invoice key maps to that item's Price; ToDictionary throws if two invoice items
            // share a key or a key is null.
            var invoicePayments = ticketList?.OfType<InvoiceTicketListItem>().Select(i =>
                                                        new
                                                        {
                                                            i.Invoice.InvoiceKey,
                                                            i.Price
                                                        }).ToDictionary(i => i.InvoiceKey, i => i.Price);

            // This projection is deferred, so MobileStoreItems are built only when the result is
            // enumerated, and each enumeration builds new ones. A missing product, stock option or
            // student leaves that key null, and an empty FormFields collection is stored as null.
            var mobilePayments = ticketList?.OfType<ProductTicketListItem>().Select(i => new MobileStoreItem
            {
                ProductKey = i.Product?.ProductKey,
                Quantity = i.Quantity,
                UnitPrice = i.Price,
                StockOptionID = i.StockOption?.StockOptionID,
                StudentKey = i.Student?.StudentKey,
                FormFields = i.FormFields?.Any() == true ? i.FormFields : null
            });

            // Keyed by student, so two meal payments for the same student in one list make
            // ToDictionary throw.
            var mealPayments = ticketList?.OfType<MealPaymentTicketListItem>().Select(m =>
                                                       new
                                                       {
                                                           m.Student.StudentKey,
                                                           m.Price
                                                       }).ToDictionary(m => m.StudentKey, m => m.Price);

            return (invoicePayments, mobilePayments, mealPayments);
        }

        /// <summary>
        /// Gets the underlying funding details of on-line invoices, mobile payments and meal payments from a transaction.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static (Dictionary<string, decimal> phoneFundingDetails, IEnumerable<MobileStoreItem> storeFundingDetails, Dictionary<string, decimal> mealFundingDetails) GetFundingDetails(this SELROZO.Anywhere.Models.Transaction transaction)
        {
            // InvoiceKey set with ProductKey null is an invoice payment, the reverse is a product
            // purchase, and both null is a meal payment; an item with both keys set lands in none
            // of the three groups.
            var invoicePayments = transaction?.TransactionItems.Where(m => m.InvoiceKey != null && m.ProductKey == null).Select(i =>
                                                       new
                                                       {
                                                           i.InvoiceKey,
                                                           i.Price
                                                       }).ToDictionary(i => i.InvoiceKey, i => i.Price);

            // FormFields is not set here, unlike in the ticket-list overload.
            var mobilePayments = transaction?.TransactionItems.Where(m => m.InvoiceKey == null && m.ProductKey != null).Select(i => new MobileStoreItem
            {
                ProductKey = i.ProductKey,
                Quantity = i.Quantity,
                UnitPrice = i.Price,
                StockOptionID = i.StockOptionID,
                StudentKey = i.StudentKey
            });

            var mealPayments = transaction?.TransactionItems.Where(m => m.InvoiceKey == null && m.ProductKey == null)?.Select(m =>
                                                    new
                                                    {
                                                        m.StudentKey,
                                                        m.Price
                                                    }).ToDictionary(m => m.StudentKey, m => m.Price);

            return (invoicePayments, mobilePayments, mealPayments);
        }
    }
}
