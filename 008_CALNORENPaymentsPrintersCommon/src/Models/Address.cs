/*
 * Postal address; receipts print line two and a "City, State Zip" line only when line one is set.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public class Address
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
    }
}
