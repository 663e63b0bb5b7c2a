/*
 * A named meal payment whose amount is added into the receipt subtotal with no tax.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public class MealPayment
    {
        public string Name { get; set; }
        
        public decimal PaymentAmount { get; set; }
    }
}
