namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a transaction made on a card reader.
    /// </summary>
    public interface ITransaction
    {
        string MerchantReferenceNumber { get; set; }

        string AuthCode { get; set; }

        string GatewayTxnId { get; set; }
    }
}
