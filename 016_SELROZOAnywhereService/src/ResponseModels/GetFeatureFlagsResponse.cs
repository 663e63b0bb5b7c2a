/*
 * Lists feature flags under the feature-flag envelope; the collection starts empty rather than
 * null.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetFeatureFlagsResponse : FeatureFlagResponseBase
    {
        public IEnumerable<MobileFeatureFlag> FeatureFlags { get; set; } = new List<MobileFeatureFlag>();
    }
}
