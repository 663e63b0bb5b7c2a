/*
 * Fetches one cart on the msbpay v2 route; its only property, CartId, matches the {CartId}
 * placeholder and is kept out of the JSON body.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [DataContract]
    [Route("msbpay/v2/carts/{CartId}", false)]
    public class GetCartRequest : IReturn<GetCartResponse>, IReturn<GetCartResponse, ResponseMessage>
    {
        [JsonIgnore]
        public string CartId { get; set; }
    }
}
