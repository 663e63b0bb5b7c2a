/*
 * Updates the receipt contact email and phone number for the record named by cckey. It returns the
 * same response type as ReceiptContactInfoRequest.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("mobilepay/3.0/checkout/receiptAddress/update")]
    public class UpdateReceiptContactInfoRequest: IReturn<ReceiptContactInfoResponse>
    {
        [DataMember(Name = "cckey")]
        public string CcKey { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }

        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
