using System.Collections.Generic;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileCheckoutPreview
    {
        public string RedirectUrl { get; set; }

        public string ReturnToSiteUrl { get; set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public string Result { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        /// <value>The errors.</value>
        public IEnumerable<string> Errors { get; set; } = new List<string>();

        /// <summary>
        /// The mobile application cart identifier.
        /// </summary>
        /// <value>The basket key.</value>
        public string BasketKey { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the program fee.
        /// </summary>
        /// <value>The program fee.</value>
        public string ProgramFee { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the sales tax.
        /// </summary>
        /// <value>The sales tax.</value>
        public string SalesTax { get; set; } = string.Empty;

        // Disable the linting tool as it suggests to use camelCase for subtotal but we need all capitals at the start.
#pragma warning disable SA1300 // Element should begin with upper-case letter

        /// <summary>
        /// Gets or sets the sub total.
        /// </summary>
        /// <value>The sub total.</value>
        [JsonProperty("subtotal")]
        public string SubTotal { get; set; } = string.Empty;

#pragma warning restore SA1300 // Element should begin with upper-case letter

        /// <summary>
        /// Gets or sets the orders.
        /// </summary>
        /// <value>The orders.</value>
        public IEnumerable<MobileOrder> Orders { get; set; } = new List<MobileOrder>();

        /// <summary>
        /// Amount of all promocodes.
        /// </summary>
        /// <value>The promocode amount.</value>
        [JsonProperty("promoCodeTotal")]
        public string PromoCodeAmount { get; set; } = string.Empty;

        // Disable the linting tool as it suggests to use camelCase for subtotal but we need all capitals at the start.
#pragma warning disable SA1300 // Element should begin with upper-case letter

        /// <summary>
        /// Gets or sets the sub total before any promo codes were applied.
        /// </summary>
        [JsonProperty("subTotalBeforePromoCodes")]
        public string SubTotalBeforePromoCodes { get; set; } = string.Empty;
#pragma warning restore SA1300 // Element should begin with upper-case letter

        public List<MobilePromoCodeDetails> AppliedPromoCodes { get; set; } = new List<MobilePromoCodeDetails>();

        public List<MobilePromoCodeDetails> FailedPromoCodes { get; set; } = new List<MobilePromoCodeDetails>();
    }
}
