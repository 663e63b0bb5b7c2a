/*
 * Fetches the payments for an order group; OrderGroupId matches the {OrderGroupId} route
 * placeholder and is kept out of the JSON body.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/payments/by-groupid/{OrderGroupId}", true)]
    public class GetPaymentsByOrderGroupIdRequest : IReturn<PaymentsResponse>, IReturn<PaymentsResponse, ResponseMessage>
    {
        [JsonIgnore]
        public string OrderGroupId { get; set; }
    }
}
