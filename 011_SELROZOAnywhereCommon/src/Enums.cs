using System.ComponentModel;

namespace SELROZO.Anywhere.Common
{
    public enum ApplicationCountry
    {
        US,
        CA,
        AU
    }

    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        Landscape,
    }

    public enum DisclaimerType
    {
        Undefined,
        ContactUs,
        PrivacyStatement,
        InitialTermsAndConditions,
        TermsAndConditions,
        LicensingStatement,
        OfflineTermsAndConditions
    }

    public enum EntryMask
    {
        None,
        Phone,
        Email,
        CreditCard,
        ZipCode,
        Currency,
        ExpirationDate,
        AccountNumber,
        CVV,
        AmexCVV
    }

    public enum IconAlignment
    {
        Left,
        Right
    }

    public enum IconPosition
    {
        Left,
        Right
    }

    public enum LayoutType
    {
        Linear,
        Grid
    }

    public enum PaymentType
    {
        [Description("UNKNOWN")]
        Unknown = 0,
        [Description("CREDIT CARD")]
        CreditCard = 1,
        [Description("CASH")]
        Cash = 2,
        [Description("CHECK")]
        Check = 3
    }

    public enum PrinterType
    {
        Star,
        System,
    }

    public enum AnimationSlideState
    {
        Open,
        Closed
    }

    public enum BluetoothStatus
    {
        Off,
        On,
        Unauthorized
    }

    public enum VerificationResult
    {
        Finish,
        Redo
    }

    public enum ApplicationEnvironment
    {
        Demo,
        Offline,
        Lab,
        Test,
        Staging,
        Production
    }

    public enum ReturnKeyTypes
    {
        Default,
        Go,
        Google,
        Join,
        Next,
        Route,
        Search,
        Send,
        Yahoo,
        Done,
        EmergencyCall,
        Continue
    }

    public enum SideDrawerState
    {
        Hidden,
        Minimum,
        Open,
    }

    public enum VerficationType
    {
        [Description("A text message")]
        Sms,
        [Description("An email")]
        Email,
        OTP,
    }

    public enum PowerState
    {
        Unknown,
        Battery,
        Cradle,
        AC = 4
    }
    public enum IPCType
    {
        [Description("Local")]
        Local,
        [Description("SELROZO Activities")]
        Activities,
        [Description("Meal Orders")]
        MealOrders,
        [Description("SELROZO Tickets")]
        Tickets
    }
    
}
