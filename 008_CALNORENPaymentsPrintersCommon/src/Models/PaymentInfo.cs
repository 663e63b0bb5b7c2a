/*
 * Payment details for one sale. PaymentMethodType selects whether the cash, check or card fields
 * are printed. The authorization code prints for any type when it is set.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public class PaymentInfo
    {
        public string AuthorizationCode { get; set; }

        public string GatewayTxnId { get; set; }

        public PaymentMethodType PaymentMethodType { get; set; }

        public decimal CashTendered { get; set; }

        public decimal CashChange { get; set; }

        public string CheckNumber { get; set; }

        public CreditCardData CreditCardData { get; set; }
    }
}
