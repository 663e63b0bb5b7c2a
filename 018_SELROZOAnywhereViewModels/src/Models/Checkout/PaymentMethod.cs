/*
 * Payment methods offered at checkout; Credit carries a Description attribute with a readable
 * label.
 */
using System.ComponentModel;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public enum PaymentMethod
    {
        [Description("Credit Card")]
        Credit,
        Cash,
        Check,
        DeviceManualEntry
    }
}
