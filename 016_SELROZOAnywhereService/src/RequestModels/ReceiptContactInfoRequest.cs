/*
 * Looks up receipt contact information by one key. Because the class is a DataContract, that key
 * is serialized under the name cckey.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("mobilepay/3.0/checkout/receiptAddress/search")]
    public class ReceiptContactInfoRequest: IReturn<ReceiptContactInfoResponse>
    {
        [DataMember(Name="cckey")]
        public string CcKey { get; set; }
    }
}
