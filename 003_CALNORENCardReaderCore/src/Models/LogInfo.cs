using System;
using System.Collections.Generic;
using System.Text;

using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Models
{
    /// <summary>
    /// Represents log information.
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// The type of log.
        /// </summary>
        public LogType LogType { get; set; }

        /// <summary>
        /// The message associated with the log.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Dictionary containing additional properties related to the log.
        /// </summary>
        public IDictionary<string, string> Props { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Exception associated with the log, if any.
        /// </summary>
        public Exception? Exception {get; set;}

        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Append("[LogType]: ");
            sb.Append(string.Format("{0}", LogType));
            sb.AppendLine("");
            sb.Append("[Message]: ");
            sb.Append(Message);
            sb.AppendLine("");

            foreach (var (k, v) in Props)
            {
                sb.Append("[" + k + "]: ");
                sb.Append(v);
                sb.AppendLine("");
            }

            return sb.ToString().TrimEnd(',');
        }
    }
}
