/*
 * Navigation targets with four base values, 0 to 3; the rest are aliases, so Meals equals
 * MealPayments (2).
 */
namespace SELROZO.Anywhere.Models
{
    public enum MenuNavigationType
    {
        Products,
        Invoices,
        MealPayments,
        PayInPerson,
        ProductCatalog = Products,
        InvoiceSearch = Invoices,
        MealManagement = MealPayments,
        Meals = MealPayments,
        InPerson = PayInPerson
    }
}
