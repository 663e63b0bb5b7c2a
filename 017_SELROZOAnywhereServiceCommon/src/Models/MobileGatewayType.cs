namespace SELROZO.Anywhere.Service.Common.Models;

/// <summary>
/// The kind of gateway a payment went through; its name is the billing account type of a card payment.
/// </summary>
public enum MobileGatewayType
{
    CreditCard
}
