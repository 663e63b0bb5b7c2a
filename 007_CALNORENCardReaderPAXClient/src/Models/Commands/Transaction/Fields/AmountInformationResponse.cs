/*
 * Amount field read from a credit response, with eight nullable decimal units numbered 1 to 8, so
 * any amount can be absent without being forced to zero. ProcessCreditSale copies none of them
 * into CreditSaleResponse. Callers reach them only through its TerminalResponse property. ToString
 * prints missing amounts as empty text.
 */
using System;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;

namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class AmountInformationResponse : IField
    {
        [Unit(Index = 1)]
        public decimal? ApproveAmount { get; set; }

        [Unit(Index = 2)]
        public decimal? AmountDue { get; set; }

        [Unit(Index=3)]
        public decimal? TipAmount { get; set; }

        [Unit(Index=4)]
        public decimal? CashBackAmount { get; set; }

        [Unit(Index=5)]
        public decimal? MerchantFee { get; set; }

        [Unit(Index=6)]
        public decimal? TaxAmount { get; set; }

        [Unit(Index=7)]
        public decimal? Balance1 { get; set; }

        [Unit(Index=8)]
        public decimal? Balance2 { get; set; }

        public override string ToString()
        {
            return string.Format("[AmountInformationResponse: ApproveAmount={0}, AmountDue={1}, TipAmount={2}, CashBackAmount={3}, MerchantFee={4}, TaxAmount={5}, Balance1={6}, Balance2={7}]", ApproveAmount, AmountDue, TipAmount, CashBackAmount, MerchantFee, TaxAmount, Balance1, Balance2);
        }

    }
}
