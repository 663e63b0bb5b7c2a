/*
 * Contract for asynchronous remote configuration: fetch and activate, activate, defaults, and
 * typed reads by key.
 */
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IRemoteConfigurationService
    {
        Task FetchAndActivateAsync();

        Task ActiveAsync();

        Task<TInput> GetAsync<TInput>(string key);

        Task SetDefaults();
    }
}
