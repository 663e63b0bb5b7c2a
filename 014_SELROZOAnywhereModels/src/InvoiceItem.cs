/*
 * Basket line for an invoice payment. Total is held as a string, not a number.
 */
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Models
{
    public class InvoiceItem
    {
        public string StudentKey { get; set; }

        public string BasketItemKey { get; set; }

        public string Name { get; set; }

        public string Total { get; set; }

        public string PaymentType { get; set; }

        public string InvoiceKey { get; set; }

        public string ClientKey { get; set; }
    }
}
