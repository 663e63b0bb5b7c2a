/*
 * The details returned for a promo code. They include the amount, whether the amount is a
 * percentage, the quantity, the minimum order total, the name, ID, description and any error.
 */
using System.Diagnostics.CodeAnalysis;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class PromoCodeDetails
    {
        public decimal Amount { get; set; }

        public int Quantity { get; set; }

        public bool AmountIsPercentage { get; set; }

        public decimal MinimumOrderTotal { get; set; }

        public string Name { get; set; }

        public string Id { get; set; }

        public string Desc { get; set; }

        public string Error { get; set; }
    }
}
