/*
 * Amount field of a credit request, with five nullable decimal units that carry no explicit Index.
 * Being nullable lets a caller leave any amount unset, and the sale path in PAXClient sets only
 * TransactionAmount. ToString prints each amount, and unset ones appear as empty text.
 */
using System.IO;

using CALNOREN.Card.Reader.PAX.Client.Interfaces;

namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class AmountInformation : IField
    {
        [Unit]
        public decimal? TransactionAmount { get; set; }

        [Unit]
        public decimal? TipAmount { get; set; }

        [Unit]
        public decimal? CashBackAmount { get; set; }

        [Unit]
        public decimal? MerchantFee { get; set; }

        [Unit]
        public decimal? TaxAmount { get; set; }

        public byte[] ToArray()
        {
            var ms = new MemoryStream();

            return ms.ToArray();
        } 

        
        public override string ToString()
        {
            return string.Format("[AmountInformation: TransactionAmount={0}, TipAmount={1}, CashBackAmount={2}, MerchantFee={3}, TaxAmount={4}]", TransactionAmount, TipAmount, CashBackAmount, MerchantFee, TaxAmount);
        }
    }
}
