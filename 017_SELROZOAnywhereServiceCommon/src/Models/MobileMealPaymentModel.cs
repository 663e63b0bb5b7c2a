/*
 * Minimum, maximum and a list of amounts for meal payments; nothing here checks that Amounts lie
 * between MinAmount and MaxAmount.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileMealPaymentModel
    {
        public decimal MaxAmount { get; set; }
        public decimal MinAmount { get; set; }
        public List<decimal> Amounts { get; set; } = new List<decimal>();
    }
}
