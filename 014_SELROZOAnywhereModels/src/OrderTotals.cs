/*
 * Holds an order's totals split by tender: cash, check and credit card.
 */
namespace SELROZO.Anywhere.Models
{
    public class OrderTotals
    {
        public decimal CashTotal { get; set; }

        public decimal CheckTotal { get; set; }

        public decimal CreditCardTotal { get; set; }
    }
}
