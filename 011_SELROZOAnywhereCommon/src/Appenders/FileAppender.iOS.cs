/*
 * Keeps a rolling text log in the app data directory, capped at the most recent 1000 lines; the
 * App Center appender reads this file for its error attachments. Every entry rewrites the whole
 * file under a lock held by this instance.
 */
using System;
using System.IO;
using SELROZO.Anywhere.Core.Logging.Appenders;
using System.Linq;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Common.Appenders
{
    public class FileAppender : BaseAppender
    {
        const int MaxLines = 1000;

        public const string FileName = "appenderfile.txt";
        public static readonly string AppenderFilePath = Path.Combine(FileSystem.AppDataDirectory, FileName);

        readonly object _syncLock = new object();

        public override void WriteLine(Dravilio.Logging.Common.YuleLogLevel logLevel, string message, System.Collections.Generic.Dictionary<string, string> data, Exception ex)
        {
            Write(FormatForOutput(message, data, ex));
        }

        void Write(string message)
        {
            lock (_syncLock)
            {
                // The first entry is written without a trailing newline. Later writes go through
                // ReadAllLines and WriteAllLines, which add line endings.
                if (!File.Exists(AppenderFilePath))
                    File.AppendAllText(AppenderFilePath, message);
                else
                {
                    var lines = File.ReadAllLines(AppenderFilePath).ToList();
                    lines.Add(message);

                    // Trims from the oldest end: 1000 stored lines plus the new one make 1001, so
                    // one is removed. An entry with embedded newlines counts as several lines once
                    // it is read back.
                    while (lines.Count > MaxLines)
                        lines.RemoveAt(0);

                    File.WriteAllLines(AppenderFilePath, lines);
                }
            }
        }
    }
}
