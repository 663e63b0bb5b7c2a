/*
 * Looks up one feature flag by name for a client key, both passed as QueryString keys;
 * GetFeatureFlagsRequest lists all flags for the same key instead.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/featureFlags/single", false)]
    public class GetFeatureFlagRequest : IReturn<GetFeatureFlagResponse>, IReturn<GetFeatureFlagResponse, ResponseMessage>
    {
        [QueryString("featureFlag")]
        public string FeatureFlag { get; set; }

        [QueryString("clientKey")]
        public string ClientKey { get; set; }
    }
}
