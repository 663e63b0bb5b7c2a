/*
 * A payment with an amount, a validity flag, an image and a description.
 */
namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface IPayment
    {
        decimal Amount { get; }

        bool IsValid { get; }

        string Image { get; }

        string Description { get; }
    }
}
