/*
 * Result of ProcessCreditVoid: a success flag, plus an auth code set only on success.
 */
namespace CALNOREN.Card.Reader.PAX.Client.Models
{
    public class CreditVoidResponse
    {
        public string AuthCode { get; set; }

        public bool IsSuccessful { get; set; }
    }
}
