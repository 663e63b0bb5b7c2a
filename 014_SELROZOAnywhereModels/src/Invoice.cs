/*
 * One invoice line as received: item key, student, price, payments so far and their count,
 * processing amount, fee name and description, partial payment rule, payment method key, status,
 * and whether an email notification was sent.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class Invoice : Notifier
    {
        public string InvoiceItemKey { get; set; }

        public string StudentName { get; set; }

        public decimal InvoiceItemPrice { get; set; }

        public decimal InvoiceItemTotalPayments { get; set; }

        public int InvoiceItemPaymentCount { get; set; }

        public decimal ProcessingPaymentAmount { get; set; }

        public string InvoiceFeeName { get; set; }

        public string InvoiceFeeDesc { get; set; }

        public bool AllowPartialPayments { get; set; }

        public string PaymentMethodKey { get; set; }

        /// <summary>
        /// Free text. InvoiceModel treats "closed" in any letter case as paid.
        /// </summary>
        public string Status { get; set; }

        public string StatusMessage { get; set; }

        public bool EmailNotificationSent { get; set; }
    }
}
