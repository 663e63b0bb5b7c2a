/*
 * Address-verification field of a credit request, carrying a zip code and an address as
 * Unit-tagged properties with no explicit Index.
 */
using System.IO;

using CALNOREN.Card.Reader.PAX.Client.Interfaces;

namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class AVSInformation : IField
    {
        [Unit]
        public string ZipCode { get; set; }

        [Unit]
        public string Address { get; set; }

        public byte[] ToArray()
        {
            var ms = new MemoryStream();

            return ms.ToArray();
        }

    }
}
