/*
 * Cash option that is also an ISpecializedAmount, with no behaviour of its own.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class FullAmount : CashAmount, ISpecializedAmount
    {
        public FullAmount(decimal amount) : base(amount)
        {
        }
    }
}
