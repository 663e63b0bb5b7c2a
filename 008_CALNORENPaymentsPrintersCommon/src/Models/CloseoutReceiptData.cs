/*
 * Pairs a company name and address with one closeout summary as input for a closeout receipt.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public class CloseoutReceiptData
    {
        public string CompanyName { get; set; }

        public Address CompanyAddress { get; set; }

        public CloseOutSalesSummary CloseOutSalesSummary { get; set; }
    }
}
