/*
 * Unit group parsed from response frames: six strings in explicit Index order 1 to 6, separated by
 * 0x1F inside one 0x1C-delimited field. DeserializeComplexField fills them in that order. If the
 * terminal sends more than six units, the extra ones are skipped up to the next 0x1C or 0x03.
 */
using System;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class HostInformation : IField
    {
        /// <summary>
        /// Wire position follows Index, not declaration order, so ResponseCode is read first only
        /// because its Index is 1.
        /// </summary>
        [Unit(Index = 1)]
        public string ResponseCode
        {
            get;
            set;
        }
        [Unit(Index = 2)]
        public string ResponseMessage
        {
            get;
            set;
        }
        [Unit(Index = 3)]
        public string AuthCode
        {
            get;
            set;
        }
        [Unit(Index = 4)]
        public string HostReferenceNumber
        {
            get;
            set;
        }
        [Unit(Index = 5)]
        public string TraceNumber
        {
            get;
            set;
        }
        [Unit(Index = 6)]
        public string BatchNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Throws NotSupportedException; Serialize(IField) reads the units by reflection and does
        /// not call it.
        /// </summary>
        public byte[] ToArray()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Lists all six units in Index order.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[HostInformation: ResponseCode={0}, ResponseMessage={1}, AuthCode={2}, HostReferenceNumber={3}, TraceNumber={4}, BatchNumber={5}]", ResponseCode, ResponseMessage, AuthCode, 
                HostReferenceNumber, TraceNumber, BatchNumber);
        }
    }
}
