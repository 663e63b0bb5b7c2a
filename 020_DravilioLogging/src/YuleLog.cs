/*
 * Builds formatted log lines for one source type and passes each line to every appender on a
 * background task. Each level method checks its level against the configured flag mask first, so a
 * disabled level never runs the caller's message delegate. An enabled level builds a bracketed
 * line from the level name, thread id, local time, a sequence number shared by all instances, the
 * type and calling member, and the message. Instrument wraps a delegate in timed Started and Ended
 * lines, and nested Level supplies cumulative masks for configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Dravilio.Logging.Common;
using Dravilio.Logging.Common.Interfaces;

namespace Dravilio.Logging
{
    public class YuleLog : IYuleLog
    {
        #region Constants

        private const string ALL = "ALL";
        private const string OFF = "OFF";
        private const string DEBUG = "DEBUG";
        private const string INFO = "INFO";
        private const string WARN = "WARN";
        private const string ERROR = "ERROR";
        private const string FATAL = "FATAL";
        private const string TRACE = "TRACE";
        private const string INSTRUMENT = "INSTRUMENT";

        private const string MessageStart = "[YuleLog - {0,-10} - ({1}) - {2} - # {3} - {4,-56}";
        private const string MessageMsg = "[YuleLog - {0,-10} - ({1}) - {2} - # {3} - {4,-56} - {5,-56}";
        private const string MessageEnd = "]";
        /// <summary>
        /// The columns are the level left-aligned in 10 characters, a three-digit managed thread
        /// id, HH:mm:ss.fff time, a four-digit sequence number and type.member left-aligned in 56
        /// characters; the message variants add the text, and the elapsed variant adds seconds.
        /// </summary>
        private const string MessageWithMember = "[YuleLog - {0,-10} - ({1}) - {2} - # {3} - {4,-56}]";
        private const string MessageWithMessage = "[YuleLog - {0,-10} - ({1}) - {2} - # {3} - {4,-56} - {5,-56}]";
        private const string MessageWithElapsed = "[YuleLog - {0,-10} - ({1}) - {2} - # {3} - {4,-56} - {5,-56} - Elapsed: {6}]";

        #endregion

        #region Fields

        /// <summary>
        /// Static, so all instances number their lines from one counter; it is incremented
        /// atomically so concurrent callers get distinct numbers.
        /// </summary>
        private static int _sequence;

        private readonly string _typeName;
        private readonly IEnumerable<IYuleLogAppender> _appenders;
        private readonly IYuleLogConfiguration _config;

        #endregion

        /// <summary>
        /// The type name is fixed here, so a later change to ShowFullTypeName does not affect this
        /// instance, while LogLevel is read again on every call.
        /// </summary>
        public YuleLog(Type type, IYuleLogConfiguration config, IEnumerable<IYuleLogAppender> appenders)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            _config = config ?? throw new ArgumentNullException(nameof(config));
            _appenders = appenders ?? throw new ArgumentNullException(nameof(appenders));
            // For a type Shop.Orders.Service this gives "Shop.Orders.Service" or "Service".
            _typeName = _config.ShowFullTypeName ? type.FullName : type.Name;
        }


        #region Public Methods


        /// <summary>
        /// The message delegate runs only after the level check passes, so the cost of building the
        /// string is skipped when Debug is off. The compiler fills callingMember with the caller's
        /// name, and Info, Warn and Fatal follow the same shape.
        /// </summary>
        public void Debug(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Debug))
            {
                return;
            }

            string msg = messageFunc();

            WriteMessage(YuleLogLevel.Debug, Message(YuleLogLevel.Debug, msg, callingMember), props);
        }

        public void Info(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Info))
            {
                return;
            }

            string msg = messageFunc();

            WriteMessage(YuleLogLevel.Info, Message(YuleLogLevel.Info, msg, callingMember), props);
        }

        public void Warn(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Warn))
            {
                return;
            }

            string msg = messageFunc();

            WriteMessage(YuleLogLevel.Warn, Message(YuleLogLevel.Warn, msg, callingMember), props);
        }

        /// <summary>
        /// The exception is handed to each appender separately from the formatted line rather than
        /// folded into its text.
        /// </summary>
        public void Error(Func<string> messageFunc, Exception ex, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Error))
            {
                return;
            }

            string msg = messageFunc();

            WriteMessage(YuleLogLevel.Error, Message(YuleLogLevel.Error, msg, callingMember), props, ex);
        }

        public void Fatal(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Fatal))
            {
                return;
            }

            string msg = messageFunc();

            WriteMessage(YuleLogLevel.Fatal, Message(YuleLogLevel.Fatal, msg, callingMember), props);
        }

        /// <summary>
        /// Without a message this uses the member-only format, marking only that the calling member
        /// was reached.
        /// </summary>
        public void Trace(Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Trace))
            {
                return;
            }

            WriteMessage(YuleLogLevel.Trace, Message(YuleLogLevel.Trace, callingMember), props);
        }

        public void Trace(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Trace))
            {
                return;
            }

            string msg = messageFunc();

            WriteMessage(YuleLogLevel.Trace, Message(YuleLogLevel.Trace, msg, callingMember), props);
        }

        /// <summary>
        /// When Instrument is off the action still runs, untimed and unlogged. When it is on, the
        /// Started line carries props and the Ended line carries the elapsed time but no props. If
        /// the action throws, the exception propagates and no Ended line is written.
        /// </summary>
        public void Instrument(Action<IYuleLog> action, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Instrument))
            {
                action(this);
                return;
            }

     
            WriteMessage(YuleLogLevel.Instrument, Message(YuleLogLevel.Instrument, "Started", callingMember), props);

            var sw = new Stopwatch();
            // Starting after the Started line is queued keeps formatting time out of the
            // measurement.
            sw.Start();

            action(this);

            sw.Stop();

            WriteMessage(YuleLogLevel.Instrument, Message(YuleLogLevel.Instrument, "Ended", callingMember, sw.Elapsed), null);
        }

        /// <summary>
        /// Same flow as above, returning the action's result on both the enabled and disabled
        /// paths.
        /// </summary>
        public T Instrument<T>(Func<IYuleLog, T> action, Dictionary<string, string> props = null, [CallerMemberName]string callingMember = "")
        {
            if (!LevelEnabled(YuleLogLevel.Instrument))
            {
                return action(this);
            }

           
            WriteMessage(YuleLogLevel.Instrument, Message(YuleLogLevel.Instrument, "Started", callingMember), props);

            var sw = new Stopwatch();
            sw.Start();

            T retval = action(this);

            sw.Stop();

            WriteMessage(YuleLogLevel.Instrument, Message(YuleLogLevel.Instrument, "Ended", callingMember, sw.Elapsed), null);

            return retval;
        }
        
        #endregion

        #region Private Methods

        private void WriteMessage(YuleLogLevel level, string message, Dictionary<string, string> data, Exception ex = null)
        {
            // Snapshot the appenders so the loop runs over a fixed array for this one line.
            var appenders = _appenders.ToArray();

            foreach (var appender in appenders)
            {
                // Each appender gets its own task that is not awaited, so the caller does not wait
                // on appender work. Appenders may receive lines out of sequence-number order, and
                // an exception thrown by an appender stays in its task.
                Task.Run(() => appender.WriteLine(level, message, data, ex));
            }
        }

        private string Message(YuleLogLevel level, string callingMember)
        {
            // Increment returns the new value, so subtracting one gives the number before it: the
            // first line in the process is 0000. Past 9999 the D4 format simply prints more
            // digits.
            return string.Format(
                MessageWithMember,
                GetLevel(level),
                Thread.CurrentThread.ManagedThreadId.ToString("D3"),
                DateTime.Now.ToString("HH:mm:ss.fff"),
                (Interlocked.Increment(ref _sequence) - 1).ToString("D4"),
                $"{_typeName}.{callingMember}");
        }

        private string Message(YuleLogLevel level, string msg, string callingMember)
        {
            return string.Format(
                MessageWithMessage,
                GetLevel(level),
                Thread.CurrentThread.ManagedThreadId.ToString("D3"),
                DateTime.Now.ToString("HH:mm:ss.fff"),
                (Interlocked.Increment(ref _sequence) - 1).ToString("D4"),
                $"{_typeName}.{callingMember}",
                msg);
        }

        /// <summary>
        /// Elapsed prints TotalSeconds as 00.000, so 1.5 seconds shows as 01.500 and 0.25 seconds
        /// as 00.250.
        /// </summary>
        private string Message(YuleLogLevel level, string msg, string callingMember, TimeSpan ts)
        {
            return string.Format(
                MessageWithElapsed,
                GetLevel(level),
                Thread.CurrentThread.ManagedThreadId.ToString("D3"),
                DateTime.Now.ToString("HH:mm:ss.fff"),
                (Interlocked.Increment(ref _sequence) - 1).ToString("D4"),
                $"{_typeName}.{callingMember}",
                msg,
                ts.TotalSeconds.ToString("00.000"));
        }

        /// <summary>
        /// HasFlag is true only when every bit of the requested level is set in the mask, so a
        /// configuration of Level.Warn enables Warn, Error and Fatal but not Info.
        /// </summary>
        private bool LevelEnabled(YuleLogLevel level)
        {
            return _config.LogLevel.HasFlag(level);
        }

        /// <summary>
        /// Any value that is not one of the listed members throws; the public methods pass only
        /// single listed members.
        /// </summary>
        private string GetLevel(YuleLogLevel level)
        {
            switch (level)
            {
                case YuleLogLevel.All: return ALL;
                case YuleLogLevel.Instrument: return INSTRUMENT;
                case YuleLogLevel.Trace: return TRACE;
                case YuleLogLevel.Debug: return DEBUG;
                case YuleLogLevel.Info: return INFO;
                case YuleLogLevel.Warn: return WARN;
                case YuleLogLevel.Error: return ERROR;
                case YuleLogLevel.Fatal: return FATAL;
                case YuleLogLevel.Off: return OFF;
                default: throw new ArgumentOutOfRangeException(nameof(level), level, null);
            }
        }

        #endregion

        /// <summary>
        /// From Error down to Debug, each mask ORs in every more severe level, so choosing one
        /// enables it and everything above it. Trace and Instrument stand alone, and All joins them
        /// with the Debug mask.
        /// </summary>
        public class Level
        {
            public const YuleLogLevel Off = YuleLogLevel.Off;
            public const YuleLogLevel Fatal = YuleLogLevel.Fatal;
            public const YuleLogLevel Error = YuleLogLevel.Error | Fatal;
            public const YuleLogLevel Warn = YuleLogLevel.Warn | Error;
            public const YuleLogLevel Info = YuleLogLevel.Info | Warn;
            public const YuleLogLevel Debug = YuleLogLevel.Debug | Info;
            public const YuleLogLevel Trace = YuleLogLevel.Trace;
            public const YuleLogLevel Instrument = YuleLogLevel.Instrument;
            public const YuleLogLevel All = Instrument | Trace | Debug;
        }
    }
}
