/*
 * Asks which payment methods apply to cart contents sent inline rather than to a stored cart:
 * invoice and meal amounts as string-keyed decimal dictionaries, store items, app version and
 * device description. The route carries no cart id. Its IReturn contract pairs
 * GetAcceptedPaymentMethodsResponse with ResponseBase, where the by-cart-id variant uses
 * ResponseMessage.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using SELROZO.Anywhere.Service.ResponseModels;

    [DataContract]
    [Route("mobilepay/3.0/checkout/paymentMethods", false)]
    public class GetAcceptedPaymentMethodsRequest : IReturn<GetAcceptedPaymentMethodsResponse, ResponseBase>
    {
        [DataMember(Name = "fundingDetailsInvoices")]
        public Dictionary<string, decimal> FundingDetailsInvoices { get; set; }

        [DataMember(Name = "fundingDetailsMeals")]
        public Dictionary<string, decimal> FundingDetailsMeals { get; set; }

        [DataMember(Name = "storeItems")]
        public IEnumerable<MobileStoreItem> StoreItems { get; set; }

        [DataMember(Name = "appVersion")]
        public string AppVersion { get; set; }

        [DataMember(Name = "deviceDesc")]
        public string DeviceDesc { get; set; }
    }
}
