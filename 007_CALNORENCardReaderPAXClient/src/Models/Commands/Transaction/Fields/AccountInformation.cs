/*
 * Account field of a credit request whose six Unit properties are numbered 1 to 6, fixing their
 * order within the field. PAXClient's sale sets only DupOverrideFlag, to "1", and leaves the other
 * units null. ToString renders all six units by name.
 */
using CALNOREN.Card.Reader.PAX.Client.Interfaces;


namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class AccountInformation : IField
    {
        [Unit(Index=1)]
        public string Account { get; set; }

        [Unit(Index=2)]
        public string ExpirationDate { get; set; }

        [Unit(Index=3)]
        public string CVVCode { get; set; }

        [Unit(Index=4)]
        public string EBTType { get; set; }

        [Unit(Index=5)]
        public string VoucherNumber { get; set; }

        [Unit(Index=6)]
        public string DupOverrideFlag { get; set; }

        public override string ToString()
        {
            return string.Format("[AccountInformation: Account={0}, ExpirationDate={1}, CVVCode={2}, EBTType={3}, VoucherNumber={4}, DupOverrideFlag={5}]", Account, ExpirationDate, CVVCode, EBTType, VoucherNumber, DupOverrideFlag);
        }
    }
}
