/*
 * Card details typed in by hand, including the payment method type, all kept as strings with no
 * checks applied here.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class ManualEntryCardData :Notifier
    {
        public string CardNumber { get; set; }
        public string SecurityCode { get; set; }
        public string ExpirationDate { get; set; }
        public string PostalCode { get; set; }
        public string PaymentMethodType { get; set; }
    }
}
