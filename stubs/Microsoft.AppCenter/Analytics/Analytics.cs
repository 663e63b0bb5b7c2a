// Stand-in for Microsoft.AppCenter.Analytics: TrackEvent records the event locally (analytics.log).
namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            LocalRecord.Append("analytics", new Dictionary<string, object>
            {
                ["event"] = name,
                ["properties"] = properties
            });
        }
    }
}
