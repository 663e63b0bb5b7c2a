/*
 * Declares the cardholder verification methods; its single member is NotSpecified.
 */
namespace CALNOREN.Card.Reader.Devices.Quest.Enums;

public enum CardholderVerificationMethod
{
    NotSpecified
}
