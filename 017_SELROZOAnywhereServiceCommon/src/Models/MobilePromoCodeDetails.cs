/*
 * Describes a promo code's discount: an amount that AmountIsPercentage flags as a percentage, plus
 * quantity, minimum order total, name, id, description and error text.
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public class MobilePromoCodeDetails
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
