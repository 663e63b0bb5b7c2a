/*
 * Payment method kinds: card brands, cash, check, account-credit cash, NotSupported and _NONE_.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public enum PaymentMethodType
    {
        Visa,
        MasterCard,
        Discover,
        AmericanExpress,
        Cash,
        Check,
        NotSupported,
        CashWithAccountCredit,
        _NONE_
    }
}
