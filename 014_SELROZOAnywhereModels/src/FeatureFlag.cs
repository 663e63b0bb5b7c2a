/*
 * Name-value pair for a feature flag. The value stays a string and is not parsed here.
 */
namespace SELROZO.Anywhere.Models
{
    public class FeatureFlag
    {
        public string Flag { get; set; }
        public string Value { get; set; }
    }
}
