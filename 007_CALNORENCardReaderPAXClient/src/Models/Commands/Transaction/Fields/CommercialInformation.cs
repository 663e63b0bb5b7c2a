/*
 * IField with no units; both ToArray and the reflective Serialize yield an empty array for it.
 */
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class CommercialInformation : IField
    {
        public byte[] ToArray()
        {
            return new System.IO.MemoryStream().ToArray();
        }
    }
}
