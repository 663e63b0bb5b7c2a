/*
 * Card details for a receipt: cardholder name, last four digits, entry mode, and EMV data that is
 * printed only for chip entry.
 */
using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Payments.Printers.Common.Models
{
    public class CreditCardData
    {
        public string CardHolderName { get; set; }

        public string PanLastFour { get; set; }

        public EntryType EntryMode { get; set; }

        public EmvData EmvData { get; set; }
    }
}
