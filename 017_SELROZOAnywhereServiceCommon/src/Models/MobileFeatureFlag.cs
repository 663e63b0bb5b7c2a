/*
 * Pairs a feature flag name with its value, both kept as strings.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileFeatureFlag
    {
        public string FeatureFlag { get; set; }

        public string Value { get; set; }
    }
}
