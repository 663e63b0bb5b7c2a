/*
 * An IAmount whose Amount is redeclared with new, hiding the base property.
 */
namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface ISpecializedAmount : IAmount
    {
        new decimal Amount { get; set; }
    }
}
