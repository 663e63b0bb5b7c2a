namespace SELROZO.Anywhere.ViewModels.Models
{
    /// <summary>
    /// The checkout steps whose popup takes its own size: the payment methods with the order preview,
    /// the card form with its postcode, and the terminal's PIN entry.
    /// </summary>
    public enum CheckoutType
    {
        Preview = (int)Checkout.Step.PaymentMethods,
        Postcode = (int)Checkout.Step.CreditCard,
        Pin = (int)Checkout.Step.QuestPayment
    }
}
