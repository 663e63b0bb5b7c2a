namespace SELROZO.Anywhere.Service.Common.Models;

public enum MobilePaymentMethodType
{
    Unknown = -1,
    Visa,
    MasterCard,
    Discover,
    AMEX,
    Cash,
    Check,
    MoneyOrder,
    Other
}
