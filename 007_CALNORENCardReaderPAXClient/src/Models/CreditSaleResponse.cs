/*
 * Flattened result of a credit sale, built by PAXClient.ProcessCreditSale. IsSuccessful, Message
 * and TerminalResponse are set for every reply received. Card, authorization and
 * additional-information fields are filled only on success, and the optional ones stay null when
 * their key is absent.
 */
using CALNOREN.Card.Reader.PAX.Client.Enums;

namespace CALNOREN.Card.Reader.PAX.Client.Models
{
    public class CreditSaleResponse
    {
        public string AuthCode { get; set; }

        public string GatewayTxnId { get; set; }

        public string AccountNumberLastFour { get; set; }

        public string CardType { get; set; }

        public string TransactionNumber { get; set; }

        public bool IsSuccessful { get; set; }

        public string CardHolder { get; set; }

        public string ExpiryDate { get; set; }

        public string Message { get; set; }

        public string ApplicationLabel { get; set; }

        public string AID { get; set; }

        public string TC { get; set; }

        public EntryMode EntryMode { get; set; }

        public CardholderVerificationMethod CardholderVerificationMethod { get; set; }

        public CreditResponse TerminalResponse { get; set; }
    }
}
