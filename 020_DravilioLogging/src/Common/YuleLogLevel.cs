using System;

namespace Dravilio.Logging.Common
{
    /// <summary>
    /// Log levels, ordered from the least to the most severe, so that a level and those above it can be compared.
    /// </summary>
    [Flags]
    public enum YuleLogLevel
    {
        Off = 0,
        Instrument = 1,
        Trace = 2,
        Debug = 4,
        Info = 8,
        Warn = 16,
        Error = 32,
        Critical = 64,
        Fatal = 128,
        All = Instrument | Trace | Debug | Info | Warn | Error | Critical | Fatal
    }
}
