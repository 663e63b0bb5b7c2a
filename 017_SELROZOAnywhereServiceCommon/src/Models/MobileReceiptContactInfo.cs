/*
 * Holds a receipt's contact details, cckey, email and phone number, under lowercase wire names.
 */
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models;

public class MobileReceiptContactInfo
{
    [DataMember(Name = "cckey")]
    public string Cckey { get; set; }

    [DataMember(Name = "email")]
    public string Email { get; set; }

    [DataMember(Name = "phoneNumber")]
    public string PhoneNumber { get; set; }
}
