/*
 * Cash tendered and its validity, as CashHandler writes them, with a fixed image key and label.
 */
namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CashPayment : IPayment
    {
        public decimal Amount { get; set; }
        public bool IsValid { get; set; }
        public string Image => "checkout_cash";
        public string Description => "Cash";
    }
}
