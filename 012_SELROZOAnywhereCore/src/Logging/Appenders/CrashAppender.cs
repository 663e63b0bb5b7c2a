/*
 * Log appender that reports only entries at Critical level or higher to App Center Crashes as
 * tracked errors.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Crashes;
using Dravilio.Logging.Common;

namespace SELROZO.Anywhere.Core.Logging.Appenders
{
    public class CrashAppender : BaseAppender
    {
        public override void WriteLine(YuleLogLevel logLevel, string message, Dictionary<string, string> data, Exception ex)
        {
            if (logLevel >= YuleLogLevel.Critical)
            {
                // When no exception is given, the message is wrapped in a new Exception so an
                // error is still recorded.
                Crashes.TrackError(ex ?? new Exception(message), data);
            }
        }
    }
}
