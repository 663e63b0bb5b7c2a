// Stand-in for Microsoft.AppCenter.Crashes.ErrorReport: the crash that GetErrorAttachments is asked about.
namespace Microsoft.AppCenter.Crashes
{
    public class ErrorReport
    {
    }
}
