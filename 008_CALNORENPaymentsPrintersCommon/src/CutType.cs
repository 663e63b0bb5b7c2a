/*
 * Names the two paper cut kinds for the builder's Cut method; the receipt designs use Partial.
 */
namespace CALNOREN.Payments.Printers.Common
{
    public enum CutType
    {
        Full,
        Partial
    }
}
