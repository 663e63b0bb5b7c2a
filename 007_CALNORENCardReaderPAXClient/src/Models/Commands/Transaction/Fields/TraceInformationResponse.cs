/*
 * Response-side trace group: four strings read in Index order 1 to 4 from 0x1F-separated units.
 * Its order differs from TraceInformation, so the two classes are not interchangeable on the wire.
 * Extra trailing units are skipped by DeserializeComplexField.
 */
using System;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class TraceInformationResponse : IField
    {
        [Unit(Index = 1)]
        public string TransactionNumber { get; set; }
        [Unit(Index = 2)]
        public string ReferenceNumber { get; set; }
        [Unit(Index = 3)]
        public string Timestamp { get; set; }
        [Unit(Index = 4)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Throws NotSupportedException; Serialize(IField) does not call it.
        /// </summary>
        public byte[] ToArray()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Prints the four units in Index order.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[TraceInformationResponse: TransactionNumber="+TransactionNumber+", " +
                "ReferenceNumber="+ ReferenceNumber+", Timestamp="+ Timestamp + ", InvoiceNumber="+ InvoiceNumber + "]");
        }
    }
}
