/*
 * A recorded payment as a data contract. It holds identifiers, date, store, transaction type,
 * gateway and billing details, amounts, batch data, void and refund flags, a shift key and item
 * lines. Serializers that honour data contracts use each DataMember name, and for several members
 * that name differs from the property name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract()]
    public class MobilePayment
    {
        [DataMember(Name = "paymentId")]
        public string PaymentId { get; set; }

        [IgnoreDataMember]
        [DataMember(Name = "clientId")]
        public string ClientId { get; set; }

        /// <summary>
        /// OrderGroupId travels as groupId.
        /// </summary>
        [DataMember(Name = "groupId")]
        public string OrderGroupId { get; set; }

        [DataMember(Name = "orderId")]
        public string OrderId { get; set; }

        [DataMember(Name = "date")]
        public DateTime Date { get; set; }

        [DataMember(Name = "storeId")]
        public string StoreId { get; set; }

        [DataMember(Name = "txnType")]
        public string TxnType { get; set; }

        /// <summary>
        /// PaymentGatewayName travels as payerName and PaymentGatewayId as paymentMethodId, so
        /// match payloads by these wire names.
        /// </summary>
        [DataMember(Name = "payerName")]
        public string PaymentGatewayName { get; set; }

        [DataMember(Name = "paymentMethodId")]
        public string PaymentGatewayId { get; set; }

        [DataMember(Name = "billingAcctDesc")]
        public string BillingAcctDesc { get; set; }

        [IgnoreDataMember]
        [DataMember(Name = "billingAcctCode")]
        public string BillingAcctCode { get; set; }

        // payment.sumAmounts
        [DataMember(Name = "amount")]
        public decimal Amount { get; set; }

        [DataMember(Name = "salesTax")]
        public decimal SalesTax { get; set; }

        // payment.sumFees
        [DataMember(Name = "userTxnFee")]
        public decimal UserTxnFee { get; set; }

        // orderResult.CONFIRMATION_NO
        [DataMember(Name = "confirmation")]
        public string Confirmation { get; set; }

        // orderResult.LOAD_BATCH_DATE
        [DataMember(Name = "batchDate")]
        public DateTime? BatchDate { get; set; }

        // orderResult.LOAD_BATCH_NO
        [DataMember(Name = "batchNumber")]
        public string BatchNumber { get; set; }

        /// <summary>
        /// CanBeVoided and CanBeRefunded are stored flags; nothing here derives them from batch or
        /// transaction data.
        /// </summary>
        [DataMember(Name = "canBeVoided")]
        public bool CanBeVoided { get; set; }


        [DataMember(Name = "canBeRefunded")]
        public bool CanBeRefunded { get; set; }

        [DataMember(Name = "paymentRefundReason")]
        public string PaymentRefundReason { get; set; }

        /// <summary>
        /// With no DataMember in a data contract type, TransactionResult stays out of serialized
        /// output.
        /// </summary>
        [IgnoreDataMember]
        public string TransactionResult { get; set; }

        [DataMember(Name = "shiftKey")]
        public string ShiftKey { get; set; }

        /// <summary>
        /// Starts as an empty list, so a payment with no items carries an empty collection rather
        /// than null unless null is assigned.
        /// </summary>
        [DataMember(Name = "paymentItems")]
        public List<MobilePaymentItem> PaymentItems { get; set; } = new List<MobilePaymentItem>();
    }


}
