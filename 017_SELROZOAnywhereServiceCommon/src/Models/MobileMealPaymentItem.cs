/*
 * A meal payment line tying basket item, client and student keys to a string funding amount.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileMealPaymentItem
    {
        public string BasketItemKey { get; set; }

        public string ClientKey { get; set; }

        public string StudentKey { get; set; }

        public string FundingAmount { get; set; }
    }
}
