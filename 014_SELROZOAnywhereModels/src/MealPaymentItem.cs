/*
 * Basket entry for a meal payment. FundingAmount is a string, not a decimal.
 */
namespace SELROZO.Anywhere.Models
{
    public class MealPaymentItem
    {
        public string BasketItemKey { get; set; }
        public string ClientKey { get; set; }
        public string StudentKey { get; set; }
        public string FundingAmount { get; set; }
    }
}
