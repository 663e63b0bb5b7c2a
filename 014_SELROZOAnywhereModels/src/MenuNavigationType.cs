namespace SELROZO.Anywhere.Models
{
    public enum MenuNavigationType
    {
        Products,
        Invoices,
        MealPayments,
        PayInPerson
    }
}
