// Stand-in for Microsoft.AppCenter's upload of events and errors: each entry is appended as one JSON line to a
// file under the user's local application data folder (AppCenter/<name>.log) and written to the trace.
using System.Diagnostics;
using System.Text.Json;

namespace Microsoft.AppCenter
{
    internal static class LocalRecord
    {
        private static readonly object Lock = new object();

        internal static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AppCenter");

        internal static void Append(string logName, Dictionary<string, object> entry)
        {
            entry["time"] = DateTimeOffset.Now.ToString("o");
            var line = JsonSerializer.Serialize(entry);
            Trace.WriteLine($"AppCenter {logName}: {line}");

            lock (Lock)
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(Path.Combine(Folder, logName + ".log"), line + Environment.NewLine);
            }
        }
    }
}
