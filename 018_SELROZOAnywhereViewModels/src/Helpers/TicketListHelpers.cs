/*
 * Every method picks one kind of ticket list item with OfType and, when a funding confirmation is
 * given, keeps only the items whose key is in that confirmation's matching list; a null
 * confirmation keeps all of them. A null ticket list gives an empty list, and a confirmation whose
 * key list is null drops every item of that kind. Invoices and installments share the Invoices
 * filter, so they match the same set.
 */
using System.Collections.Generic;
using System.Linq;
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using Product = CALNOREN.Payments.Printers.Common.Models.Product;

namespace SELROZO.Anywhere.ViewModels.Helpers
{
    /// <summary>
    /// Turns the items of a ticket list into the lines of a printed receipt. With a funding confirmation
    /// item, only the items that order paid for are taken (matched by product, invoice and student key).
    /// </summary>
    public static class TicketListHelpers
    {
        /// <summary>
        /// The stock option text is appended to the description with no separator, and only when
        /// enableAlwaysStockOption is true; null counts as false. Example: with a confirmation
        /// listing product A and a ticket holding A and B, only A becomes a line, priced at its
        /// promo price.
        /// </summary>
        public static List<Product> GetProducts(ITicketList<TicketListItem> ticketList, FundingConfirmationItem item, bool? enableAlwaysStockOption = true)
        {
            return ticketList?.OfType<ProductTicketListItem>()
                .Where(x => item == null || (item.ProductRefs?.Contains(x.Product?.ProductKey) ?? false))
                .Select(x => new Product
                {
                    Name = enableAlwaysStockOption == true ? x.Description + x.StockOptionText : x.Description,
                    Quantity = x.Quantity,
                    UnitPrice = x.PromoPrice,
                    Subtotal = x.Subtotal,
                    Tax = x.Tax
                }).ToList() ?? new List<Product>();
        }

        public static List<Product> GetInvoices(ITicketList<TicketListItem> ticketList, FundingConfirmationItem item)
        {
            // Each invoice becomes one line with quantity 1 and a subtotal equal to its price; no
            // tax is set.
            return Invoices(ticketList, item)
                .Select(x => new Product
                {
                    Name = x.Description,
                    Quantity = 1,
                    UnitPrice = x.Price,
                    Subtotal = x.Price
                }).ToList();
        }

        public static List<InstallmentItem> GetInstallments(ITicketList<TicketListItem> ticketList, FundingConfirmationItem item = null)
        {
            // Invoices with no next payment date are dropped, so the .Value below cannot fail.
            return Invoices(ticketList, item)
                .Where(x => x.Invoice?.NextPaymentDate != null)
                .Select(x => new InstallmentItem
                {
                    InvoiceName = x.Invoice.InvoiceID,
                    InstallmentDueDate = x.Invoice.NextPaymentDate.Value,
                    InstallmentAmount = x.Invoice.NextPaymentAmount
                }).ToList();
        }

        public static List<MealPayment> GetMealPayments(ITicketList<TicketListItem> ticketList, FundingConfirmationItem item)
        {
            // Matched by student key, not by product or invoice key.
            return ticketList?.OfType<MealPaymentTicketListItem>()
                .Where(x => item == null || (item.StudentKeys?.Contains(x.Student?.StudentKey) ?? false))
                .Select(x => new MealPayment
                {
                    Name = x.Description,
                    PaymentAmount = x.Price
                }).ToList() ?? new List<MealPayment>();
        }

        private static IEnumerable<InvoiceTicketListItem> Invoices(ITicketList<TicketListItem> ticketList, FundingConfirmationItem item)
        {
            return ticketList?.OfType<InvoiceTicketListItem>()
                .Where(x => item == null || (item.InvoiceKeys?.Contains(x.Invoice?.InvoiceKey) ?? false)) ?? Enumerable.Empty<InvoiceTicketListItem>();
        }
    }
}
