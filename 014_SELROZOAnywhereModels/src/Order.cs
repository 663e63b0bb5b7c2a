/*
 * An order as it is sent to or read from the server as JSON. It holds the client, the fee, tax and
 * subtotal amounts, and three collections of purchased items: store items, invoice items and meal
 * payments.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "This Model shall conform to the Order Schema as Described in the Brightfield API Documentation.")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global", Justification = "Models NEED public members!")]
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class Order
    {
        public string ClientKey { get; set; }

        public decimal Fees { get; set; }

        public decimal SalesTax { get; set; }

        /// <summary>
        /// This maps the JSON name "orderSubtotal", which differs in casing from the property name.
        /// </summary>
        [JsonProperty("orderSubtotal")]
        public decimal OrderSubTotal { get; set; }

        /// <summary>
        /// Each collection starts out as an empty list, so an order with no items of a kind still
        /// holds an empty collection rather than null.
        /// </summary>
        public IEnumerable<StoreItem> StoreItems { get; set; } = new List<StoreItem>();

        public IEnumerable<InvoiceItem> InvoiceItems { get; set; } = new List<InvoiceItem>();

        /// <summary>
        /// This property is read and written under the JSON name "mealPayments".
        /// </summary>
        [JsonProperty("mealPayments")] public IEnumerable<MealPaymentItem> MealPaymentItems { get; set; } = new List<MealPaymentItem>();
    }
}
