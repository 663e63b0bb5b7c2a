/*
 * Plain cash option with a fixed value, as used for CashHandler's 5, 10 and 20.
 */
namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class PrescribedAmount : CashAmount
    {
        public PrescribedAmount(decimal amount) : base(amount)
        {
        }
    }
}
