// Stand-in for 010's RemoteConfigurationService (Firebase Remote Config): the defaults are the JSON file shipped with
// the app (Assets/remote_config_defaults.json, in place of res/xml/remote_config_defaults); the remote values are the
// JSON file remoteConfig.json in FileSystem.AppDataDirectory, fetched from there and laid over the defaults when
// activated.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Host.Services
{
    public class RemoteConfigurationService : IRemoteConfigurationService
    {
        private const string RemoteFileName = "remoteConfig.json";

        private readonly object _lock = new object();
        private Dictionary<string, string> _defaults = new Dictionary<string, string>();
        private Dictionary<string, string> _fetched;
        private Dictionary<string, string> _active = new Dictionary<string, string>();

        public Task FetchAndActivateAsync()
        {
            Fetch();
            return ActiveAsync();
        }

        public Task ActiveAsync()
        {
            lock (_lock)
            {
                if (_fetched != null)
                {
                    _active = new Dictionary<string, string>(_fetched);
                }
            }

            return Task.CompletedTask;
        }

        public Task<TInput> GetAsync<TInput>(string key)
        {
            var jsonValue = GetString(key);
            if (!string.IsNullOrEmpty(jsonValue))
            {
                return Task.FromResult(JsonConvert.DeserializeObject<TInput>(jsonValue));
            }
            return Task.FromResult(default(TInput));
        }

        public Task SetDefaults()
        {
            var defaults = Read(Path.Combine(AppContext.BaseDirectory, "Assets", "remote_config_defaults.json"));
            lock (_lock)
            {
                _defaults = defaults ?? new Dictionary<string, string>();
            }

            return Task.CompletedTask;
        }

        // Firebase's GetString: the active value, else the default, else "".
        private string GetString(string key)
        {
            lock (_lock)
            {
                return _active.TryGetValue(key, out var value) || _defaults.TryGetValue(key, out value) ? value : string.Empty;
            }
        }

        private void Fetch()
        {
            var fetched = Read(Path.Combine(FileSystem.AppDataDirectory, RemoteFileName));
            if (fetched != null)
            {
                lock (_lock)
                {
                    _fetched = fetched;
                }
            }
        }

        // Each key's value as the JSON text GetAsync reads back (a string value as its text).
        private static Dictionary<string, string> Read(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            return JObject.Parse(File.ReadAllText(path)).Properties().ToDictionary(
                p => p.Name,
                p => p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None));
        }
    }
}
