using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dravilio.Logging.Common;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Core.Logging.Appenders
{
    // The design points to having multiple "Log/Trace" lines present throughout
    // a cohesive "Transaction" of information.
    // Although some data is logged at the start of the transaction, a developer colleague may want
    // that data to show up at the same frame as another part of data.
    public abstract class BaseAppender : IYuleLogAppender
    {
        public abstract void WriteLine(YuleLogLevel logLevel, string message, Dictionary<string, string> data, Exception ex);

        /// <summary>
        /// Message "Saved" with data id=7 and mode=x gives: Saved {id: "7", mode: "x"}, followed by
        /// any exception text.
        /// </summary>
        protected virtual string FormatForOutput(string message, Dictionary<string, string> data, Exception ex)
        {
            var sb = new StringBuilder();

            sb.Append(message);

            if (data != null)
            {
                sb.Append(" {");
                // An empty dictionary still adds " {}"; a null one adds nothing.
                var count = data.Count();
                var index = 0;
                foreach (var item in data.ToArray())
                {
                    sb
                        .Append(item.Key).Append(": ")
                        .Append("\"").Append(item.Value).Append("\"")
                        .Append(index == count - 1 ? string.Empty : ", ");

                    index++;
                }

                sb.Append("}");
            }

            if (ex != null)
            {
                sb.Append(" Exception: ").Append(ex.Message);

                // There may be an inner AggregateException so it's important to keep track of inner exceptions.
                var inner = ex.InnerException;
                while (inner != null)
                {
                    // Inner messages are added from the outermost to the innermost.
                    sb.Append(" Inner Exception: ").Append(inner.Message);
                    inner = inner.InnerException;
                }

                // The stack trace is appended with no separator. An exception that was never
                // thrown adds nothing here.
                sb.Append(ex.StackTrace);
            }

            return sb.ToString();
        }
    }
}
