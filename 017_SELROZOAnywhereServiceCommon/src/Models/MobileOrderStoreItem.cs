/*
 * A store product line in an order. It carries quantity and available quantity, prices before and
 * after promo codes, product and stock option references, and form values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileOrderStoreItem
    {
        public string StudentKey { get; set; }
        public string BasketItemKey { get; set; }
        public string ImageLink { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Amounts are double while unit prices are strings, so comparing them needs parsing and
        /// carries floating-point rounding.
        /// </summary>
        public double Amount { get; set; }
        public double AmountBeforePromoCode { get; set; }
        public string FinalPayment { get; set; }
        public int Quantity { get; set; }
        public int AvailableQuantity { get; set; }
        public string ClientKey { get; set; }
        public string ProductRef { get; set; }
#pragma warning disable SA1300 // Element should begin with upper-case letter
        /// <summary>
        /// Json.NET uses productID as the payload name.
        /// </summary>
        [JsonProperty("productID")]
        public string ProductId { get; set; }
#pragma warning restore SA1300 // Element should begin with upper-case letter
        public string UnitPrice { get; set; }
        public string UnitPriceBeforePromoCode { get; set; }
        public string StockOptionID { get; set; }
        
#pragma warning disable SA1300 // Element should begin with upper-case letter
        /// <summary>
        /// WebFormValues travels as propertyValues in JSON and starts null when absent.
        /// </summary>
        [JsonProperty("propertyValues")]
#pragma warning restore SA1300 // Element should begin with upper-case letter
        public List<MobileWebFormValues> WebFormValues { get; set; }
    }
}
