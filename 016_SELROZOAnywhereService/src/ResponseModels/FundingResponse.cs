/*
 * Funding reply carrying redirect and return-to-site URLs plus confirmation items; Items starts as
 * an empty list so it can be enumerated when unset.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class FundingResponse : ResponseBase
    {
        public string RedirectUrl { get; set; }

        public string ReturnToSiteUrl { get; set; }

        public List<MobileFundingConfirmationItem> Items { get; set; } = new List<MobileFundingConfirmationItem>();
    }
}
