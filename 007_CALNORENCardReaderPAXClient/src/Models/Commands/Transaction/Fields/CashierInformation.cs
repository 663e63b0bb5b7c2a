/*
 * Unit group with clerk and shift ids. Both Unit attributes omit Index, so their wire order comes
 * from the property list order.
 */
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class CashierInformation : IField
    {
        [Unit]
        public string ClerkId { get; set; }
        [Unit]
        public string ShiftId { get; set; }
        /// <summary>
        /// Returns an empty array; Serialize(IField) reads the units by reflection instead of
        /// calling it.
        /// </summary>
        public byte[] ToArray()
        {
            return new System.IO.MemoryStream().ToArray();
        }
    }
}
