/*
 * Reply to a credit request, tagged with command code T01. It names no response type, so sending
 * it would make SendRequest return right after writing. Fields 1 to 9 carry host, amount, account
 * and trace data as typed objects, while AVS, commercial and MOTO data stay raw strings.
 * ResponseCode, inherited from ResponseCommand, is what PAXClient tests for success.
 */
using System.Collections.Generic;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;

namespace CALNOREN.Card.Reader.PAX.Client.Models
{
    [TerminalCommand("T01")]
    public class CreditResponse : ResponseCommand
    {
        [Field(1)]
        public HostInformation HostInformation { get; set; }

        [Field(2)]
        public string TransactionType { get; set; }

        [Field(3)]
        public AmountInformationResponse AmountInformation { get; set; }

        [Field(4)]
        public AccountInformationResponse AccountInformation { get; set; }

        [Field(5)]
        public TraceInformationResponse TraceInformation { get; set; }

        [Field(6)]
        public string AVSInformation { get; set; }

        [Field(7)]
        public string CommericalInformation { get; set; }

        [Field(8)]
        public string MOTO { get; set; }

        /// <summary>
        /// ProcessCreditSale looks up HRef, AID, TC, APPLAB and CVM here by calling ContainsKey
        /// directly. A successful reply must therefore have this map non-null.
        /// </summary>
        [Field(9)]
        public Dictionary<string, string> AdditionalInformation { get; set; }

        public override string ToString()
        {
            return string.Format("[CreditResponse: ResponseCode={0}, ResponseMessage={1}, HostInformation={2}, TransactionType={3}, AmountInformation={4}, AccountInformation={5}, TraceInformation={6}, AVSInformation={7}, CommericalInformation={8}, MOTO={9}, AdditionalInformation={10}]", ResponseCode, ResponseMessage, HostInformation, TransactionType, AmountInformation, AccountInformation, TraceInformation, AVSInformation, CommericalInformation, MOTO, AdditionalInformation);
        }
    }

}
