/*
 * Declares the shared enumerations used across the app. Many members are aliases assigned from
 * another member, so both names hold one value; comparisons cannot tell them apart, and
 * Enum.ToString may return either name. Members without explicit values are numbered from 0 in
 * declaration order, so inserting or reordering them renumbers the members that follow.
 */
using System.ComponentModel;

namespace SELROZO.Anywhere.Common
{
    public enum ApplicationCountry
    {
        US,
        CA,
        AU,
        Australia = AU
    }

    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        Landscape,
        Horizontal = Landscape
    }

    public enum DisclaimerType
    {
        Undefined,
        ContactUs,
        PrivacyStatement,
        InitialTermsAndConditions,
        TermsAndConditions,
        LicensingStatement,
        OfflineTermsAndConditions,
        None = Undefined,
        Contact = ContactUs,
        Privacy = PrivacyStatement,
        /// <summary>
        /// Terms and Login both resolve to InitialTermsAndConditions, value 3.
        /// </summary>
        Terms = InitialTermsAndConditions,
        Login = InitialTermsAndConditions,
        TermsAndPrivacy = TermsAndConditions,
        License = LicensingStatement,
        OfflineTerms = OfflineTermsAndConditions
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
        AmexCVV,
        Default = None,
        PhoneNumber = Phone,
        Expiration = ExpirationDate,
        Ccv = CVV,
        CheckAccountNumber = AccountNumber,
        /// <summary>
        /// Counting resumes after the last assigned value. Without this explicit step the next
        /// member would take 8, which is CVV's value. With it this member is 10, and Card15 through
        /// Integer follow as 11 to 16.
        /// </summary>
        CheckRoutingNumber = AmexCVV + 1,
        Card15,
        Card16,
        Decimal,
        Numeric,
        Amount,
        Integer
    }

    public enum IconAlignment
    {
        Left,
        Right
    }

    public enum LayoutType
    {
        Linear,
        Grid,
        List = Linear,
        Tile = Grid
    }

    public enum PaymentType
    {
        /// <summary>
        /// Explicit numbers fix each payment type's value, and the Description text can be read
        /// through reflection.
        /// </summary>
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
        Receipt,
        Zebra,
        StarPRNT,
        Generic
    }

    public enum AnimationSlideState
    {
        Open,
        Closed,
        Out = Open,
        In = Closed
    }

    public enum BluetoothStatus
    {
        Off,
        On,
        Unauthorized,
        Connected
    }

    public enum VerificationResult
    {
        Finish,
        Redo,
        Cancel
    }

    public enum ApplicationEnvironment
    {
        Demo,
        Offline,
        Lab,
        Test,
        Staging,
        Production,
        Beta,
        PatriotTest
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
        /// <summary>
        /// OTP carries no Description, unlike Sms and Email.
        /// </summary>
        OTP,
        Text = Sms,
    }

    public enum PowerState
    {
        Unknown,
        Battery,
        Cradle,
        /// <summary>
        /// AC is set to 4 explicitly, so no member has the value 3.
        /// </summary>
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
        Tickets,
        /// <summary>
        /// Card, Water and FundRaising carry no Description attribute.
        /// </summary>
        Card,
        Water,
        FundRaising
    }
    
}
