namespace CALNOREN.Card.Reader.PAX.Client.Enums
{
    public enum CardholderVerificationMethod
    {
        NotSpecified = -1,  // Custom Value (Not Defined As of SPEC V5 3E9)
        Fail = 0,
        PlaintextOfflinePIN = 1,
        OnlinePIN = 2,
        PlaintextOfflinePINAndSignature = 3,
        EncipheredOfflinePIN = 4,
        EncipheredOfflinePINAndSignature = 5,
        Signature = 6,
        NoCVMRequired = 7,
    }
}
