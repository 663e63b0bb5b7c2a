/*
 * Lists the feature flags for one client key sent as a QueryString value; the single-flag form is
 * GetFeatureFlagRequest.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/featureFlags/list", false)]
    public class GetFeatureFlagsRequest : IReturn<GetFeatureFlagsResponse>, IReturn<GetFeatureFlagsResponse, ResponseMessage>
    {
        [QueryString("clientKey")]
        public string ClientKey { get; set; }
    }
}
