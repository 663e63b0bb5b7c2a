/*
 * Contact details for sending a receipt: a key, an email address and a phone number.
 */
using System.Diagnostics.CodeAnalysis;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class ReceiptContactInfo
    {
        public string Cckey { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }
    }
}
