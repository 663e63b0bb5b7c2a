// Stand-in for Microsoft.AppCenter (the App Center SDK, not served here): AppCenter.Start/Configured. Nothing is
// sent anywhere; the services record to a local file (see LocalRecord).
using System.Diagnostics;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly object Lock = new object();
        private static readonly List<Type> StartedServices = new List<Type>();

        /// <summary>
        /// True once Start has been called.
        /// </summary>
        public static bool Configured { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            lock (Lock)
            {
                foreach (var service in services ?? Array.Empty<Type>())
                {
                    if (StartedServices.Contains(service))
                    {
                        continue;
                    }

                    StartedServices.Add(service);
                    if (service == typeof(Crashes.Crashes))
                    {
                        Crashes.Crashes.ReportUnhandledExceptions();
                    }
                }

                Configured = true;
            }

            Trace.WriteLine($"AppCenter (local stand-in) started: {string.Join(", ", services?.Select(s => s.Name) ?? Enumerable.Empty<string>())}");
        }
    }
}
