/*
 * Model of the credit transaction command. The attribute pairs command code T00 with
 * CreditResponse, and SendRequest reads that pairing to decide whether to wait for a reply and
 * which type to deserialize it into. Properties are ordered by Field index 1 to 10, and PAXClient
 * fills only some of them.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;

namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction
{
    [TerminalCommand("T00", typeof(CreditResponse))]
    public class CreditRequest : TerminalCommand
    {
        /// <summary>
        /// PAXClient sends "01" for a sale and "16" for a void.
        /// </summary>
        [Field(1)]
        public string TransactionType { get; set; }

        [Field(2)]
        public AmountInformation AmountInformation { get; set; }

        [Field(3)]
        public AccountInformation AccountInformation { get; set; }

        [Field(4)]
        public TraceInformation TraceInformation { get; set; }

        [Field(5)]
        public AVSInformation AVSInformation { get; set; }

        [Field(6)]
        public CashierInformation CashierInformation { get; set; }

        [Field(7)]
        public CommercialInformation CommercialInformation { get; set; }

        [Field(8)]
        public MOTO MOTO { get; set; }

        [Field(9)]
        public AdditionalInformation AdditionalInformation { get; set; }

        [Field(10)]
        public string POSEchoData { get; set; }
    }
}
