/*
 * Implements ITransaction with three settable strings: merchant reference number, auth code and
 * gateway transaction id.
 */
using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader.PAX.Client.Models
{
    public class Transaction : ITransaction
    {
        public string MerchantReferenceNumber { get; set; }

        public string AuthCode { get; set; }

        public string GatewayTxnId { get; set; }
    }
}
