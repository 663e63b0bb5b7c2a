/*
 * Logger contract in which every message arrives as a Func<string>, so an implementation can skip
 * building text it will not write. CallerMemberName fills method with the calling member's name
 * when the caller leaves it out. Each call may carry extra key/value props. Only Error takes an
 * exception. Instrument runs a caller's action with the logger, and its generic form returns that
 * action's result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Dravilio.Logging.Common.Interfaces
{
    public interface IYuleLog
    {
        void Debug(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Info(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Warn(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Error(Func<string> messageFunc, Exception ex = null, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Fatal(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Trace(Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Trace(Func<string> messageFunc, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        void Instrument(Action<IYuleLog> action, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
        T Instrument<T>(Func<IYuleLog, T> action, Dictionary<string, string> props = null, [CallerMemberName] string method = "");
    }
}
