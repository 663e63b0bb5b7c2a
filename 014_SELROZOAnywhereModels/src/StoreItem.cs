/*
 * Carries one cart line for a student, with its product references, quantities, promo-adjusted
 * amounts and any web form answers the product needed.
 */
using SELROZO.Anywhere.Core;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    public class StoreItem
    {
        public string StudentKey {get; set;}
        public string BasketItemKey { get; set; }
        public string ImageLink { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Amount values are double while the unit prices are decimal, so combining them needs an
        /// explicit conversion.
        /// </summary>
        public double Amount { get; set; }
        public double AmountBeforePromoCode { get; set; }
        public string FinalPayment { get; set; }
        public int Quantity { get; set; }
        public int AvailableQuantity { get; set; }
        public string ClientKey { get; set; }
        public string ProductRef { get; set; }
        public string ProductId { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceBeforePromoCode { get; set; }
        public string StockOptionID { get; set; }
        public List<WebFormValues> WebFormValues { get; set; }
    }
}
