/*
 * Checks that a YuleLog set to Warn passes Warn and Error entries to its appenders and drops Debug
 * ones, with ListAppender queuing each entry's level and message.
 */
using Dravilio.Logging;
using Dravilio.Logging.Common;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Tests;

public class LoggingTests
{
    private sealed class ListAppender : IYuleLogAppender
    {
        public readonly System.Collections.Concurrent.ConcurrentQueue<(YuleLogLevel Level, string Message)> Lines = new();

        public void WriteLine(YuleLogLevel logLevel, string message, Dictionary<string, string> data, Exception ex) => Lines.Enqueue((logLevel, message));
    }

    [Fact]
    public async Task A_Warn_configuration_writes_warnings_and_errors_and_drops_debug()
    {
        var appender = new ListAppender();
        IYuleLog log = new YuleLog(typeof(LoggingTests), new YuleLogConfiguration(YuleLog.Level.Warn), new[] { appender });

        log.Debug(() => "dropped");
        log.Warn(() => "kept warning");
        log.Error(() => "kept error");

        // Entries may reach the appender after the calls return, so this polls every 10 ms, at
        // most 100 times, until two lines arrive; the extra 50 ms gives a Debug line time to show
        // up before the exact match.
        for (var i = 0; i < 100 && appender.Lines.Count < 2; i++) await Task.Delay(10);
        await Task.Delay(50);
        // Sorting by the level's name (Error before Warn) makes the check independent of arrival
        // order.
        Assert.Equal(new[] { YuleLogLevel.Error, YuleLogLevel.Warn }, appender.Lines.Select(l => l.Level).OrderBy(l => l.ToString()));
        Assert.Contains(appender.Lines, l => l.Message.Contains("LoggingTests.A_Warn_configuration") && l.Message.Contains("kept warning"));
    }
}
