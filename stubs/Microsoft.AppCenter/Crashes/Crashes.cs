// Stand-in for Microsoft.AppCenter.Crashes: TrackError records the error and its attachments locally
// (crashes.log); once started, unhandled exceptions are recorded too, with the attachments that
// GetErrorAttachments gives for them.
namespace Microsoft.AppCenter.Crashes
{
    public delegate IEnumerable<ErrorAttachmentLog> GetErrorAttachmentsCallback(ErrorReport report);

    public static class Crashes
    {
        private static bool _reportingUnhandled;

        public static GetErrorAttachmentsCallback GetErrorAttachments { get; set; }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            Record("handled", exception, properties, attachments);
        }

        internal static void ReportUnhandledExceptions()
        {
            if (_reportingUnhandled)
            {
                return;
            }

            _reportingUnhandled = true;
            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                var exception = args.ExceptionObject as Exception;
                // The callback gets an empty ErrorReport during the crash itself, unlike App
                // Center, which calls it on a later start with the crash's details.
                var attachments = GetErrorAttachments?.Invoke(new ErrorReport());
                Record("unhandled", exception, null, attachments?.ToArray());
            };
        }

        private static void Record(string kind, Exception exception, IDictionary<string, string> properties, ErrorAttachmentLog[] attachments)
        {
            LocalRecord.Append("crashes", new Dictionary<string, object>
            {
                ["kind"] = kind,
                ["exception"] = exception?.ToString(),
                ["properties"] = properties,
                ["attachments"] = attachments?.Where(a => a != null).Select(a => $"{a.FileName} ({a.ContentType}, {a.Data.Length} bytes)").ToArray()
            });
        }
    }
}
