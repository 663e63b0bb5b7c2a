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
        NotSupported
            
    }
}
