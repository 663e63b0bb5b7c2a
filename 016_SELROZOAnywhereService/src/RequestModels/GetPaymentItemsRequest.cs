/*
 * Fetches the payments for one order; OrderId matches the {OrderId} route placeholder and
 * JsonIgnore keeps it out of the body.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/payments/by-orderid/{OrderId}", false)]
    public class GetPaymentItemsRequest : IReturn<PaymentsResponse>, IReturn<PaymentsResponse, ResponseMessage>
    {
        [JsonIgnore]
        public string OrderId { get; set; }
    }
}
