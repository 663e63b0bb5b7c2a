/*
 * Read-only contract that reports a single boolean for internet availability.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IConnectivityService
    {
        bool IsThereInternet { get; }
    }
}
