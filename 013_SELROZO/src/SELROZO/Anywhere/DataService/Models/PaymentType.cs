namespace SELROZO.Anywhere.DataService.Models
{

    public enum PaymentType
    {
        None,
        CreditCard,
        Cash,
        Check,
        POS
    }
} // SELROZO.Anywhere.DataService.Models
