/*
 * Single feature flag reply: the flag's name and its value, both as strings.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetFeatureFlagResponse : FeatureFlagResponseBase
    {        
        public string FeatureFlag { get; set; }

        public string Value { get; set; }
    }
}
