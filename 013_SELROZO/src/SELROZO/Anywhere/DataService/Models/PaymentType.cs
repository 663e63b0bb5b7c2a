namespace SELROZO.Anywhere.DataService.Models
{

    public enum PaymentType
    {
        None,
        CreditCard,
        Cash,
        Check
    }
} // SELROZO.Anywhere.DataService.Models
