/*
 * Result of starting a checkout: redirect and return URLs, the funding confirmation items, and an
 * error string.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    public class Checkout
    {
        public string RedirectUrl { get; set; }

        public string ReturnToSiteUrl { get; set; }

        public IEnumerable<FundingConfirmationItem> Items { get; set; }

        public string Error { get; set; }
    }
}
