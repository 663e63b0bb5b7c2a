/*
 * One order in a checkout for a client. Subtotal, fees and tax are decimals, and the subtotal
 * travels as orderSubtotal in JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileOrder
    {
        public string ClientKey { get; set; }

#pragma warning disable SA1300 // Element should begin with upper-case letter

        /// <summary>
        /// Gets or sets the sub total.
        /// </summary>
        /// <value>The sub total.</value>
        [JsonProperty("orderSubtotal")]
        public decimal OrderSubTotal { get; set; }
#pragma warning restore SA1300 // Element should begin with upper-case letter
        public decimal Fees { get; set; }
        public decimal SalesTax { get; set; }
        /// <summary>
        /// The three item collections start as empty lists, so an order lacking a kind of item
        /// enumerates as empty unless null is assigned.
        /// </summary>
        public IEnumerable<MobileInvoiceItem> InvoiceItems { get; set; } = new List<MobileInvoiceItem>();
        public IEnumerable<MobileOrderStoreItem> StoreItems { get; set; } = new List<MobileOrderStoreItem>();
        /// <summary>
        /// Json.NET maps MealPaymentItems to the payload name mealPayments.
        /// </summary>
        [JsonProperty("mealPayments")]
        public IEnumerable<MobileMealPaymentItem> MealPaymentItems { get; set; } = new List<MobileMealPaymentItem>();
    }
}
