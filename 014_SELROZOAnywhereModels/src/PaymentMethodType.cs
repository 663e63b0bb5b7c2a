/*
 * Card brands and tenders valued 0 to 7; the spelling variants, Unknown and Error are aliases, so
 * Error equals NotSupported (6).
 */
namespace SELROZO.Anywhere.Models
{
    public enum PaymentMethodType
    {
        Visa,
        MasterCard,
        Discover,
        AmericanExpress,
        Cash,
        Check,
        NotSupported,
        MagneticSwipe,
        AmEx = AmericanExpress,
        Amex = AmericanExpress,
        Mastercard = MasterCard,
        Unknown = NotSupported,
        Error = NotSupported
            
    }
}
