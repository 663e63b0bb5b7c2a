/*
 * Account field read from a credit response, with eleven Unit properties numbered 1 to 11 in field
 * order. EntryMode is typed as an enum rather than text, so filling it means converting that unit.
 * On a successful sale, PAXClient.ProcessCreditSale copies Account, CardType, CardHolder,
 * ExpirationDate and EntryMode into CreditSaleResponse, turning the CardType code into a brand
 * name.
 */
using System;

using CALNOREN.Card.Reader.PAX.Client.Enums;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;

namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class AccountInformationResponse : IField
    {
        /// <summary>
        /// ProcessCreditSale stores this value as AccountNumberLastFour exactly as received,
        /// without cutting it to four characters.
        /// </summary>
        [Unit(Index = 1)]
        public string Account { get; set; }

        [Unit(Index = 2)]
        public EntryMode EntryMode { get; set; }

        [Unit(Index = 3)]
        public string ExpirationDate { get; set; }

        [Unit(Index = 4)]
        public string EBTType { get; set; }

        [Unit(Index = 5)]
        public string VoucherNumber { get; set; }

        [Unit(Index = 6)]
        public string NewAccountNumber { get; set; }

        /// <summary>
        /// GetCardType in PAXClient maps this code to a brand name; any code it does not list
        /// becomes OTHER.
        /// </summary>
        [Unit(Index = 7)]
        public string CardType { get; set; }

        [Unit(Index = 8)]
        public string CardHolder { get; set; }

        [Unit(Index = 9)]
        public string CVDApprovalCode { get; set; }

        [Unit(Index = 10)]
        public string CVDMessage { get; set; }

        [Unit(Index = 11)]
        public string CardPresentIndicator { get; set; }

        public override string ToString()
        {
            return string.Format("[AccountInformationResponse: Account={0}, EntryMode={1}, ExpirationDate={2}, EBTType={3}, VoucherNumber={4}, NewAccountNumber={5}, CardType={6}, CardHolder={7}, CVDApprovalCode={8}, CVDMessage={9}, CardPresentIndicator={10}]", Account, EntryMode, ExpirationDate, EBTType, VoucherNumber, NewAccountNumber, CardType, CardHolder, CVDApprovalCode, CVDMessage, CardPresentIndicator);
        }

    }
}
