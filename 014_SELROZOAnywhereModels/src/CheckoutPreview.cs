/*
 * Priced preview of a basket before checkout: orders, program fee, sales tax, subtotals, promo
 * code outcomes and any errors. Its collections start as empty lists, and DeepCopy builds an
 * instance whose lists are separate from the source's.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Models;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Models
{
    public class CheckoutPreview
    {
        public IEnumerable<string> Errors { get; set; } = new List<string>();

        public string Result { get; set; }

        public string BasketKey { get; set; }

        public IEnumerable<Order> Orders { get; set; } = new List<Order>();

        public decimal ProgramFee { get; set; }

        public decimal SalesTax { get; set; }

        /// <summary>
        /// Serialized under the lowercase name "subtotal"; the other properties carry no
        /// JsonProperty attribute.
        /// </summary>
        [JsonProperty("subtotal")]
        public decimal SubTotal { get; set; }

        public string RedirectUrl { get; set; }

        public string ReturnToSiteUrl { get; set; }

        /// <summary>
        /// Applied and failed promo codes are kept in separate lists, and both start empty.
        /// </summary>
        public List<PromoCodeDetails> AppliedPromoCodes { get; set; } = new List<PromoCodeDetails>();

        public List<PromoCodeDetails> FailedPromoCodes { get; set; } = new List<PromoCodeDetails>();

        public decimal PromoCodeAmount { get; set; }

        /// <summary>
        /// Stored alongside SubTotal and PromoCodeAmount as given. Nothing in this class derives
        /// one from the others.
        /// </summary>
        public decimal SubTotalBeforePromoCodes { get; set; }

        /// <summary>
        /// Scalars and strings are assigned across, while each collection is rebuilt as a new list.
        /// Adding or removing entries on the copy therefore leaves the source's lists unchanged. A
        /// null Orders or promo list becomes an empty list in the copy.
        /// </summary>
        public CheckoutPreview DeepCopy()
        {
            return new CheckoutPreview()
            {
                Errors = new List<string>(Errors),
                Result = Result,
                BasketKey = BasketKey,
                ProgramFee = ProgramFee,
                SalesTax = SalesTax,
                SubTotal = SubTotal,
                Orders = new List<Order>(Orders ?? new List<Order>()),
                RedirectUrl = RedirectUrl,
                ReturnToSiteUrl = ReturnToSiteUrl,
                PromoCodeAmount = PromoCodeAmount,
                SubTotalBeforePromoCodes = SubTotalBeforePromoCodes,
                AppliedPromoCodes = new List<PromoCodeDetails>(AppliedPromoCodes ?? new List<PromoCodeDetails>()),
                FailedPromoCodes = new List<PromoCodeDetails>(FailedPromoCodes ?? new List<PromoCodeDetails>())
            };
        }
    }
}
