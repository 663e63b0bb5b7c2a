/*
 * Unit group of six trace strings. Every Unit omits Index, so the written order, with 0x1F between
 * units, rests on the property list order.
 */
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class TraceInformation : IField
    {
        [Unit]
        public string ReferenceNumber { get; set; }
        [Unit]
        public string InvoiceNumber { get; set; }
        [Unit]
        public string AuthCode { get; set; }
        [Unit]
        public string TransactionNumber { get; set; }
        [Unit]
        public string TimeStamp { get; set; }
        [Unit]
        public string ECRTransactionID { get; set; }
        /// <summary>
        /// Returns an empty array rather than the unit values; Serialize(IField) does not call it.
        /// </summary>
        public byte[] ToArray()
        {
            return new System.IO.MemoryStream().ToArray();
        }
    }
}
