/*
 * Asks which payment methods a stored cart accepts. The cart id matches the {CartId} placeholder
 * and is JSON-ignored, so only app version and device description go in the body.
 * GetAcceptedPaymentMethodsRequest sends the cart contents instead.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [DataContract]
    [Route("mobilepay/3.0/checkout/paymentMethods/{CartId}", false)]
    public class GetAcceptedPaymentMethodsByCartIdRequest : IReturn<GetAcceptedPaymentMethodsResponse>, IReturn<GetAcceptedPaymentMethodsResponse, ResponseMessage>
    {
        [JsonIgnore]
        public string CartId { get; set; }

        [DataMember(Name = "appVersion")]
        public string AppVersion { get; set; }

        [DataMember(Name = "deviceDesc")]
        public string DeviceDesc { get; set; }
    }
}
