/*
 * Records that a cash drawer was opened, naming the store, payment method and provider involved.
 */
using System.Runtime.Serialization;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.ResponseModels;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/checkout/draweropened")]
    [DataContract]
    public class RecordOpenCashDrawerRequest: IReturn<CashDrawerOpenResponse,ResponseBase>
    {
        /// <summary>
        /// The property is named StoreKey but is serialized as storeId.
        /// </summary>
        [DataMember(Name = "storeId")]
        public string StoreKey { get; set; }

        [DataMember(Name = "paymentMethodId")]
        public string PaymentMethodId { get; set; }

        [DataMember(Name = "providerId")]
        public string ProviderId { get; set; }
    }
}
