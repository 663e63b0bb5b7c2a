/*
 * Backs the static JsonServiceClient.Cache, which every client shares, with a ConcurrentDictionary
 * keyed by URL. Entries stay until Remove or RemoveAll, with no expiry or size limit. Set
 * overwrites any entry with the same key.
 */
using System.Collections.Concurrent;
using CALNOREN.JsonService.Client.Interfaces;
using CALNOREN.JsonService.Client.Models;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// In-memory <see cref="ICache"/>, kept until removed (log out clears it).
    /// </summary>
    public class MemoryCache : ICache
    {
        private readonly ConcurrentDictionary<string, CachedResponse> _entries = new ConcurrentDictionary<string, CachedResponse>();

        public bool TryGet(string key, out CachedResponse response) => _entries.TryGetValue(key, out response);

        public void Set(string key, CachedResponse response) => _entries[key] = response;

        public void Remove(string key) => _entries.TryRemove(key, out _);

        public void RemoveAll() => _entries.Clear();
    }
}
