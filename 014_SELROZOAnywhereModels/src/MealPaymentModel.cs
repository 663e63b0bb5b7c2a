/*
 * Meal payment limits and preset amounts. The list starts empty, and nothing here checks amounts
 * against MinAmount or MaxAmount.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class MealPaymentModel : Notifier
    {
        public decimal MaxAmount { get; set; }

        public decimal MinAmount { get; set; }

        public IList<decimal> Amounts { get; set; } = new List<decimal>();
    }
}
