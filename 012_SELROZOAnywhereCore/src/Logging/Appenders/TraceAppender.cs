/*
 * Log appender that writes each entry, at any level, to System.Diagnostics.Trace with the shared
 * BaseAppender formatting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SELROZO.Anywhere.Core.Logging.Appenders
{
    public class TraceAppender: BaseAppender
    {
        public override void WriteLine(Dravilio.Logging.Common.YuleLogLevel logLevel, string message, Dictionary<string,string> data, Exception ex)
        {
            // The blank lines before and after set each entry apart in the trace output.
            Trace.WriteLine(string.Empty);
            Trace.WriteLine(base.FormatForOutput(message, data, ex));
            Trace.WriteLine(string.Empty);
        }
    }
}
