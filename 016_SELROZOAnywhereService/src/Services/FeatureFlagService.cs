/*
 * Reads feature flags from the endpoint client, either all of them or a single one by name, and
 * maps the results into FeatureFlag models.
 */
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;

namespace SELROZO.Anywhere.Service.Services
{
    public class FeatureFlagService: ServiceBase, IFeatureFlagService
    {
        public FeatureFlagService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        {
        }

        /// <summary>
        /// The clientKey defaults to null and is forwarded unchanged, in this lookup and in the
        /// single-flag one.
        /// </summary>
        public IEnumerable<FeatureFlag> GetFeatureFlags(string clientKey = null)
        {
            return Mapper.Map<IEnumerable<FeatureFlag>>(Endpoint.GetFeatureFlags(clientKey));
        }

        public FeatureFlag GetFeatureFlag(string featureFlag, string clientKey = null)
        {
            return Mapper.Map<FeatureFlag>(Endpoint.GetFeatureFlag(featureFlag, clientKey));
        }
    }
}
