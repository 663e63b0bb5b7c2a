namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Names of the district feature flags that the view models read.
    /// </summary>
    public static class FeatureFlags
    {
        public const string EnableCVVFeatureFlag = "FF-EnableCVV";
    }
}
