/*
 * Kinds of payment error: regular, duplicate, or multiple orders.
 */
namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public enum PaymentErrorType
    {
        Regular,
        Duplicate,
        MultipleOrders
    }
}
