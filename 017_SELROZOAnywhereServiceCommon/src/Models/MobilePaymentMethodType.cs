/*
 * Payment method codes in which Unknown is -1, so Visa is 0 and is also the enum's default value.
 */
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
    Other,
    SWIPE,
    DatacapToken,
    Identifier,
    NonCurrentCreditCardNumber,
    NonCurrentPersonalCheckNumber,
    ConnectSDKToken,
    /// <summary>
    /// The differently cased names are aliases with identical values, so comparisons treat VISA and
    /// Visa as equal.
    /// </summary>
    VISA = Visa,
    MASTERCARD = MasterCard,
    DISCOVER = Discover,
    Amex = AMEX
}
