/*
 * Checks out a cart given by id, sending string-keyed decimal amounts for invoices and meals,
 * store items, payment method details and client version data. It implements two IReturn forms,
 * one with FundingResponse alone and one pairing it with ResponseMessage. Its route template is
 * the same one the other checkout requests use.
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
    public class CheckoutCartRequest : IReturn<FundingResponse>, IReturn<FundingResponse, ResponseMessage>
    {
        /// <summary>
        /// Matches the {CartId} route placeholder and is kept out of the JSON body.
        /// </summary>
        [JsonIgnore]
        public string CartId { get; set; }

        public string CorrelationId { get; set; }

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
    }
}
