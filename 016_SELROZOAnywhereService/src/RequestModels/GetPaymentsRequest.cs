/*
 * Lists payments using query filters for start date, payment type, row count and payment source
 * scope.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/payments", false)]
    public class GetPaymentsRequest : IReturn<PaymentsResponse>, IReturn<PaymentsResponse, ResponseMessage>
    {
        /// <summary>
        /// Also marked JsonIgnore, so it is kept out of any JSON body.
        /// </summary>
        [QueryString("createdDateStart")]
        [JsonIgnore]
        public string CreatedDateStart { get; set; }

        /// <summary>
        /// PaymentType defaults to "all" and RowCount to the string "1000", so a new request
        /// carries those values unless they are changed.
        /// </summary>
        [QueryString("paymentType")]
        public string PaymentType { get; set; } = "all";

        [QueryString("rowCount")]
        public string RowCount { get; set; } = "1000";

        [QueryString("allPaymentSources")]
        public bool AllPaymentSources { get; set; }
    }
}
