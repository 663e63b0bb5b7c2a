// Stand-in for Microsoft.AppCenter.Crashes.ErrorReport: the crash that GetErrorAttachments is asked about.
namespace Microsoft.AppCenter.Crashes
{
    public class ErrorReport
    {
        public ErrorReport(Exception exception)
        {
            Exception = exception;
            AppErrorTime = DateTimeOffset.Now;
        }

        public Exception Exception { get; }

        public DateTimeOffset AppErrorTime { get; }
    }
}
