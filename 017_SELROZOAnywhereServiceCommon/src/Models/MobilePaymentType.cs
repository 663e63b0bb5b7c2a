/*
 * Payment kinds, with None at 0 as the default value.
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public enum MobilePaymentType
{
    None=0,
    CreditCard,
    Cash,
    Check
}
