using CALNOREN.JsonService.Client.Models;

namespace CALNOREN.JsonService.Client.Interfaces
{
    /// <summary>
    /// Store of GET answers, keyed by request URL.
    /// </summary>
    public interface ICache
    {
        bool TryGet(string key, out CachedResponse response);

        void Set(string key, CachedResponse response);

        void Remove(string key);

        void RemoveAll();
    }
}
