using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models

{
    [DataContract()]
    public class MobilePaymentDetails
    {
        public MobilePaymentDetails()
        {
            IsProcessedExternally = false;
        }

        /// <summary>
        ///     The track one and two data read from the magnetic stripe of a payment card.
        /// </summary>
        [DataMember(Name = "trackData")]
        public string TrackData { get; set; }

        [DataMember(Name = "paymentMethodType")]
        public MobilePaymentMethodType PaymentMethodType { get; set; }

        [DataMember(Name = "encryptedDataVersion")]
        public string EncryptedDataVersion { get; set; }

        [DataMember(Name = "encryptedTrackNumber")]
        public string EncryptedTrackNumber { get; set; }

        [DataMember(Name = "trackDataMethod")]
        public string TrackDataMethod { get; set; }

        [DataMember(Name = "keySerialNumber")]
        public string KeySerialNumber { get; set; }

        [DataMember(Name = "keyTransmissionBlock")]
        public string KeyTransmissionBlock { get; set; }

        /// <summary>
        /// The number (PAN) of a payment card.
        /// </summary>
        [DataMember(Name = "acctNumber")]
        public string AccountNumber { get; set; }

        /// <summary>
        ///     The account number last four digits stored.
        /// </summary>
        [DataMember(Name = "acctNumberLastFour")]
        public string AccountNumberLastFour { get; set; }

        /// <summary>
        /// Gets or sets the verification code.
        /// </summary>
        /// <value>The verification code.</value>
        [DataMember(Name = "verificationCode")]
        public string VerificationCode { get; set; }

        /// <summary>
        /// Gets or sets the Zip Code of the purchaser as determined by the card.
        /// </summary>
        [DataMember(Name = "zip")]
        public string Zip { get; set; }

        /// <summary>
        /// Gets or sets two digit month of the card expiration date
        /// Expiration Month and Year will be used for All Card Types (Even when card has no
        /// expiration.)
        /// </summary>
        [DataMember(Name = "expirationMonth")]
        public int ExpirationMonth { get; set; }

        /// <summary>
        /// Gets or sets the two digit Year of card expiration date.
        /// Expiration Month and Year Will Be Used For All Card Types (Even When Card Has No
        /// expiration.)
        /// </summary>
        [DataMember(Name = "expirationYear")]
        public int ExpirationYear { get; set; }

        /// <summary>
        /// Code (number) of the check that is being submitted as payment.
        /// </summary>
        [DataMember(Name = "checkNumber")]
        public string CheckNumber { get; set; }

        /// <summary>
        /// The money order number accompanying the payment.
        /// </summary>
        [DataMember(Name = "moneyOrderNumber")]
        public string MoneyOrderNumber { get; set; }

        /// <summary>
        ///     The email of the user performing the checkout.
        /// </summary>
        [DataMember(Name = "emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// A phone number associated with the payment.
        /// </summary>
        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        ///     A byte array that represents a scaled and compressed image of the cardholder's
        ///     signature.
        /// </summary>
        [DataMember(Name = "signatureImage")]
        public byte[] SignatureImage { get; set; }

        /// <summary>
        ///     The signature image format.
        /// </summary>
        [DataMember(Name = "signatureImageFormat")]
        public SignatureImageFormat SignatureImageFormat { get; set; }

        /// <summary>
        /// Does the payment require external process.
        /// </summary>
        [DataMember(Name = "isProcessedExternally")]
        public bool IsProcessedExternally { get; set; }

        /// <summary>
        /// Gets or sets the externally provided authentication code.
        /// </summary>
        [DataMember(Name = "externalAuthCode")]
        public string ExternalAuthCode { get; set; }

        /// <summary>
        /// Gets or sets the gateway transaction identifier.
        /// </summary>
        /// <value>The gateway transaction identifier.</value>
        [DataMember(Name = "gatewayTxnId")]
        public string GatewayTxnId { get; set; }

        /// <summary>
        /// Unencrypted raw bytes of account number.
        /// </summary>
        [DataMember(Name = "acctNumberBytes")]
        public byte[] AccountNumberBytes { get; set; }

        /// <summary>
        /// Gets or sets the TLV Tag Values.
        /// </summary>
        [DataMember(Name = "tagValues")]
        public string TagValues { get; set; }

        /// <summary>
        /// Gets or sets the Chip Cond.
        /// </summary>
        [DataMember(Name = "emvChipCondition")]
        public string EmvChipCondition { get; set; }

        /// <summary>
        /// Gets or sets the PIN Block.
        /// </summary>
        [DataMember(Name = "pinBlock")]        
        public string PinBlock { get; set; }

    }
}
