/*
 * Reads feature flags as a sequence or one flag by its featureFlag string, optionally scoped by a
 * clientKey defaulting to null.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IFeatureFlagService
{
    IEnumerable<FeatureFlag> GetFeatureFlags(string clientKey = null);

    FeatureFlag GetFeatureFlag(string featureFlag, string clientKey = null);
}
