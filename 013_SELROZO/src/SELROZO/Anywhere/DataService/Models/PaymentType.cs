/*
 * Lists payment kinds; Transaction stores them as int values, with None as 0.
 */
namespace SELROZO.Anywhere.DataService.Models
{

    public enum PaymentType
    {
        None,
        CreditCard,
        Cash,
        Check,
        POS,
        Pinpad
    }
} // SELROZO.Anywhere.DataService.Models
