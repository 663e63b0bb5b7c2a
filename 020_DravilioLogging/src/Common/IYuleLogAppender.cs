/*
 * Receives one log entry: level, message, key/value data and exception.
 */
using System;
using System.Collections.Generic;

namespace Dravilio.Logging.Common.Interfaces
{
    public interface IYuleLogAppender
    {
        void WriteLine(YuleLogLevel logLevel, string message, Dictionary<string, string> data, Exception ex);
    }
}
