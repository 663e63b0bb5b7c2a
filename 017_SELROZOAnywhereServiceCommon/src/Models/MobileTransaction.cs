/*
 * Models a payment transaction and its line items: ids, order key, dates, account and check
 * numbers, payment method, amounts, result and void details. PaymentType is exposed as an enum but
 * stored in a private integer.
 */
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileTransaction
    {
        public string Id { get; set; }
        public string MerchantReferenceNumber { get; set; }
        public string OrderKey { get; set; }
        public DateTimeOffset Date { get; set; }
        public string AccountNumber { get; set; }
        public string CheckNumber { get; set; }
        public string PaymentMethod { get; set; }
        public DateTimeOffset? ProcessedDate { get; set; }
        public DateTimeOffset? LastAttemptedDate { get; set; }
        /// <summary>
        /// Private store for PaymentType; enum casts are unchecked, so any int round-trips even
        /// without a matching member.
        /// </summary>
        private int PaymentTypeRaw { get; set; }

        public MobilePaymentType PaymentType
        {
            get => (MobilePaymentType)PaymentTypeRaw;
            set => PaymentTypeRaw = (int)value;
        }

        public string AuthCode { get; set; }
        public string GatewayTxnId { get; set; }
        /// <summary>
        /// SubTotal, Tax and Total are set separately; nothing here keeps Total equal to SubTotal
        /// plus Tax.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public string TransactionResult { get; set; }
        /// <summary>
        /// Get-only list created once, so callers add to it rather than replace it.
        /// </summary>
        public IList<MobileTransactionItem> TransactionItems { get; } = new List<MobileTransactionItem>();
        public string VoidAuthCode { get; set; }
        public string VoidCorrelationId { get; set; }
        public string CreditCardType { get; set; }
    }

    public class MobileTransactionItem
    {
        public string Id { get; set; }
        public string ProductKey { get; set; }
        public string InvoiceKey { get; set; }
        public string StudentKey { get; set; }
        public string StockOptionID { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
    }
}
