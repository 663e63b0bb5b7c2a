/*
 * One line of a payment as a data contract. It holds item references, student, unit price,
 * quantity, price, fee, tax, a refund flag and name-value properties, all under DataMember names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract()]
    public class MobilePaymentItem
    {
        [DataMember(Name = "itemRef")]
        public string ItemRef { get; set; }

        [DataMember(Name = "itemName")]
        public string Name { get; set; }

        [DataMember(Name = "itemId")]
        public string Id { get; set; }

        [DataMember(Name = "studentNumber")]
        public string StudentNumber { get; set; }

        [DataMember(Name = "studentName")]
        public string StudentName { get; set; }

        [DataMember(Name = "unitPrice")]
        public decimal UnitPrice { get; set; }

        [DataMember(Name = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Price is stored as set and is not derived from UnitPrice times Quantity.
        /// </summary>
        [DataMember(Name = "price")]
        public decimal Price { get; set; }

        [DataMember(Name = "userTxnFee")]
        public decimal UserTxnFee { get; set; }

        [DataMember(Name = "salesTax")]
        public decimal SalesTax { get; set; }

        [DataMember(Name = "reference")]
        public string Reference { get; set; }

        [DataMember(Name = "itemCanBeRefunded")]
        public bool CanBeRefunded { get; set; }

        /// <summary>
        /// TransactionResult and IsTransactionItemSelected are excluded from serialization, so they
        /// hold only in-memory state.
        /// </summary>
        [IgnoreDataMember]
        public string TransactionResult { get; set; }

        /// <summary>
        /// Uses a capitalised wire name, unlike the other members, and starts null.
        /// </summary>
        [DataMember(Name = "Properties")]
        public List<MobilePaymentItemProperty> Properties { get; set; }

        /// <summary>
        /// Returns whether the payment item is selected for refund
        /// </summary>        
        [IgnoreDataMember]
        public bool IsTransactionItemSelected { get; set; }
    }

    /// <summary>
    /// A name-value pair attached to a payment item, with a display response string.
    /// </summary>
    public class MobilePaymentItemProperty
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }

        [DataMember(Name = "displayResponse")]
        public string DisplayResponse { get; set; }
    }
}
