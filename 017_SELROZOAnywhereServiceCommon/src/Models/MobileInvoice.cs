using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    /// <summary>
    /// Model that gets registered with Service layer
    /// </summary>
    public class MobileInvoice
    {
        /// <summary>
        /// Gets or sets the invoice key.
        /// </summary>
        /// <value>The invoice key.</value>
        [DataMember]
        public string InvoiceItemKey { get; set; }

        /// <summary>
        /// Gets or sets the student name.
        /// </summary>
        /// <value>The student name.</value>
        [DataMember]
        public string StudentName { get; set; }

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        /// <value>The price.</value>
        [DataMember]
        public decimal InvoiceItemPrice { get; set; }

        /// <summary>
        /// Gets or sets the balance.
        /// </summary>
        /// <value>The balance.</value>
        [DataMember]
        public decimal InvoiceItemTotalPayments { get; set; }

        [DataMember]
        public int InvoiceItemPaymentCount { get; set; }

        /// <summary>
        /// Gets or sets the invoice amount to pay.
        /// </summary>
        /// <value>The invoice amount to pay.</value>
        [DataMember]
        public decimal ProcessingPaymentAmount { get; set; }

        [DataMember]
        public string InvoiceFeeName { get; set; }

        [DataMember]
        public string InvoiceFeeDesc { get; set; }

        [DataMember]
        public bool AllowPartialPayments { get; set; }

        [DataMember]
        public string PaymentMethodKey { get; set; }

        /// <summary>
        /// Gets or sets invoice payment status.
        /// </summary>
        /// <value>Invoice payment status.</value>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets invoice payment status message.
        /// </summary>
        /// <value>Invoice payment status message.</value>
        [DataMember]
        public string StatusMessage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether email invoice is sent or not.
        /// </summary>
        /// <value>Email notification sent status.</value>
        [DataMember]
        public bool EmailNotificationSent { get; set; }
    }
}
