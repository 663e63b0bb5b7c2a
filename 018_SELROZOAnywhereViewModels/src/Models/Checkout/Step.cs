namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    /// <summary>
    /// The checkout steps; each handler's Step is one of these numbers.
    /// </summary>
    public enum Step
    {
        Start = 0,
        PaymentMethods = 1,
        CreditCard = 2,
        Cash = 3,
        Check = 4,
        ProcessPayment = 5,
        ApplicationSelect = 6,
        Receipt = 7,
        Error = 8,
        Signature = 9,
        QuestPayment = 10
    }
}
