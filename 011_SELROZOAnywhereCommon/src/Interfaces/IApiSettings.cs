/*
 * Contract exposing a read-only API URL and key pair.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IApiSettings
    {
        string ApiUrl { get; }
        string ApiKey { get; }
    }
}
