/*
 * Wraps one receipt contact record, named item by its DataMember attribute, in the standard
 * envelope.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Runtime.Serialization;


namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class ReceiptContactInfoResponse : ResponseBase
    {
        [DataMember(Name = "item")]
        public MobileReceiptContactInfo Item {get; set;}
    }
}
