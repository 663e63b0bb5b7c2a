/*
 * Three balance levels, valued 0 to 2 by declaration order.
 */
namespace SELROZO.Anywhere.Models
{
    public enum BalanceState
    {

        Low,
        Medium,
        High

    }
}
