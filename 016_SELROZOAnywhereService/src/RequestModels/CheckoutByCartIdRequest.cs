/*
 * Checks out a stored cart by its id. It sends payment method details, client version and device,
 * sales tag, promo code and shift key, and its IReturn contract names FundingResponse with
 * ErrorResponse.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using Newtonsoft.Json;

    [DataContract]
    [Route("mobilepay/3.0/checkout/process/{CartId}", false)]
    public class CheckoutByCartIdRequest : IReturn<ResponseModels.FundingResponse, ErrorResponse>
    {
        /// <summary>
        /// Matches the {CartId} route placeholder; JsonIgnore keeps it out of the JSON body.
        /// </summary>
        [JsonIgnore]
        public string CartId { get; set; }

        public string CorrelationId { get; set; }

        [DataMember(Name = "paymentMethodDetails")]
        public Common.Models.MobilePaymentDetails PaymentMethodDetails { get; set; }

        [DataMember(Name = "appVersion")]
        public string AppVersion { get; set; }

        [DataMember(Name = "deviceDesc")]
        public string DeviceDesc { get; set; }

        [DataMember(Name = "salesTag")]
        public string Location { get; set; }

        [DataMember(Name = "promoCodeId")]
        public string PromoCodeId { get; set; }

        [DataMember(Name = "shiftKey")]
        public string ShiftKey { get; set; }
    }
}
