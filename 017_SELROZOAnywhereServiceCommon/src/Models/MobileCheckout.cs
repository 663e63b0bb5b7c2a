/*
 * Checkout outcome holding funding confirmation items, redirect and return URLs and an error
 * string; Items starts null.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileCheckout
    {
        public IEnumerable<MobileFundingConfirmationItem> Items { get; set; }
        public string RedirectUrl { get; set; }
        public string ReturnToSiteUrl { get; set; }
        public string Error { get; set; }
    }
}
