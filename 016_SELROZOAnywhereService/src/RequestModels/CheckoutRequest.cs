/*
 * Carries a full checkout of one cart: invoice and meal funding amounts keyed by string, store
 * items, payment method details, client version and device, sales tag, promo code and shift key.
 * Its IReturn contract names FundingResponse with CheckoutErrorResponse, whose Items list holds
 * MobileFundingConfirmationItem entries.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [DataContract]
    [Route("mobilepay/3.0/checkout/process/{CartId}", false)]
    public class CheckoutRequest : IReturn<FundingResponse, CheckoutErrorResponse>
    {
        /// <summary>
        /// Has no DataMember, so under Newtonsoft's DataContract opt-in rules it is not written to
        /// the JSON body.
        /// </summary>
        public string CorrelationId { get; set; }

        /// <summary>
        /// Matches the {CartId} route placeholder and stays out of the body.
        /// </summary>
        [JsonIgnore]
        public string CartId { get; set; }

        [DataMember(Name = "fundingDetailsInvoices")]
        public Dictionary<string, decimal> FundingDetailsInvoices { get; set; }

        [DataMember(Name = "fundingDetailsMeals")]
        public Dictionary<string, decimal> FundingDetailsMeals { get; set; }

        [DataMember(Name = "storeItems")]
        public IEnumerable<MobileStoreItem> StoreItems { get; set; }

        [DataMember(Name = "paymentMethodDetails")]
        public MobilePaymentDetails PaymentMethodDetails { get; set; }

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
