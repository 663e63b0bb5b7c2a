/*
 * Command R02 request, answered by DetailReportResponse. All seven fields are strings, written in
 * Field index order with 0x1C between them, and an empty string still keeps its slot.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Reports
{
    [TerminalCommand("R02", typeof(DetailReportResponse))]
    public class DetailReportRequest : TerminalCommand
    {
        [Field(1)]
        public string EDCType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(2)]
        public string TransactionType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(3)]
        public string CardType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(4)]
        public string RecordNumber
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(5)]
        public string TransactionNumber
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(6)]
        public string AuthCode
        {
            get;
            set;
        }
        //   0x1C (field separator)
        [Field(7)]
        public string ReferenceNumber
        {
            get;
            set;
        }
    }
}
