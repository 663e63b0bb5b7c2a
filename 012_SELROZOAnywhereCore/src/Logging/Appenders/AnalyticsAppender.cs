/*
 * Log appender that sends every entry, at any level, to App Center Analytics as an event.
 */
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using Dravilio.Logging.Common;

namespace SELROZO.Anywhere.Core.Logging.Appenders
{
    public class AnalyticsAppender : BaseAppender
    {
        public override void WriteLine(YuleLogLevel logLevel, string message, Dictionary<string, string> data,
            System.Exception ex)
        {
            // Data is withheld from the formatted text and is sent as event properties instead.
            Analytics.TrackEvent(base.FormatForOutput(message, null, ex), data);
        }
    }
}
