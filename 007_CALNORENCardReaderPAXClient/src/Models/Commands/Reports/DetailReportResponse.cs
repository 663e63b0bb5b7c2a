/*
 * Reply R03 for one report record, mixing plain strings, nested IField groups and a trailing
 * key/value dictionary. Deserialize reads strings up to 0x1C or 0x03 and passes the IField groups,
 * such as HostInformation and TraceInformationResponse, to DeserializeComplexField, which splits
 * their units on 0x1F. AdditionalInformation is read with 0x1F added to its boundary.
 */
using System.Collections.Generic;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Reports
{
    [TerminalCommand("R03")]
    public class DetailReportResponse : ResponseCommand
    {
        [Field(1)]
        public string TotalRecord
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(2)]
        public string RecordNumber
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(3)]
        public HostInformation HostInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(4)]
        public string EDCType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(5)]
        public string TransactionType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(6)]
        public string OriginalTransactionType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(7)]
        public AmountInformationResponse AmountInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(8)]
        public AccountInformationResponse AccountInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(9)]
        public TraceInformationResponse TraceInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(10)]
        public string CashierInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(11)]
        public string CommericalInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(12)]
        public string CheckInformation
        {
            get;
            set;
        }
        // 0x1C (field separator)
        // 0x1F (unit separator)
        [Field(13)]
        public Dictionary<string, string> AdditionalInformation
        {
            get;
            set;
        }
    }
}
