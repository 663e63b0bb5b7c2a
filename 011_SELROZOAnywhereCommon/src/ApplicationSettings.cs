/*
 * Loads settings from three JSON streams. The appSettings stream fills the top-level properties.
 * The endpoints stream maps each ApplicationEnvironment to its API, core API and Quest API
 * entries. The pay-in-person stream maps IPCType to a string. The three API getters resolve
 * through the current Environment on every read, so changing Environment after loading switches
 * endpoints without reloading anything.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Common
{
    /// <summary>
    /// The application's settings, read from the appSettings.json, endpoints.json and payInPerson.json assets.
    /// endpoints.json holds the endpoints of each environment; the current <see cref="Environment"/> picks them.
    /// </summary>
    public class ApplicationSettings : IApplicationSettings
    {
        public class ApiSettingsEntry : IApiSettings
        {
            public string ApiUrl { get; set; }
            public string ApiKey { get; set; }
        }

        public class AppCenterSettingsEntry : IAppCenterSettings
        {
            public string AppSecret { get; set; }
        }

        public class EnvironmentEndpoints
        {
            public ApiSettingsEntry ApiSettings { get; set; }
            public ApiSettingsEntry CoreApiSettings { get; set; }
            public ApiSettingsEntry QuestApiSettings { get; set; }
        }

        public ApplicationEnvironment Environment { get; set; }

        public ApplicationCountry Country { get; set; }

        public bool UsePendo { get; set; }

        public bool IsBuiltForProduction { get; set; }

        public bool EmvAllowed { get; set; }

        /// <summary>
        /// The JSON key "AppCenterSettings" fills this concrete property. The interface-typed
        /// AppCenterSettings property is ignored by the serializer so the two don't clash.
        /// </summary>
        [JsonProperty(nameof(AppCenterSettings))]
        public AppCenterSettingsEntry AppCenter { get; set; }

        /// <summary>
        /// Ignored when deserializing appSettings, so only ReadSettings fills it, from its own
        /// stream.
        /// </summary>
        [JsonIgnore]
        public Dictionary<ApplicationEnvironment, EnvironmentEndpoints> Endpoints { get; private set; } = new Dictionary<ApplicationEnvironment, EnvironmentEndpoints>();

        [JsonIgnore]
        public Dictionary<IPCType, string> PayInPerson { get; private set; } = new Dictionary<IPCType, string>();

        public IApiSettings ApiSettings => CurrentEndpoints?.ApiSettings;

        public IApiSettings CoreApiSettings => CurrentEndpoints?.CoreApiSettings;

        public IApiSettings QuestApiSettings => CurrentEndpoints?.QuestApiSettings;

        [JsonIgnore]
        public IAppCenterSettings AppCenterSettings => AppCenter;

        /// <summary>
        /// Yields null when the current Environment has no entry, so ApiSettings, CoreApiSettings
        /// and QuestApiSettings return null instead of throwing.
        /// </summary>
        private EnvironmentEndpoints CurrentEndpoints => Endpoints.TryGetValue(Environment, out var endpoints) ? endpoints : null;

        public static IApplicationSettings ReadSettings(Stream appSettings, Stream endpoints, Stream payInPerson)
        {
            var settings = JObject.Parse(ReadToEnd(appSettings)).ToObject<ApplicationSettings>();
            // The JSON object's keys must be names (or numbers) of ApplicationEnvironment values
            // for the dictionary to deserialize.
            settings.Endpoints = JsonConvert.DeserializeObject<Dictionary<ApplicationEnvironment, EnvironmentEndpoints>>(ReadToEnd(endpoints));
            settings.PayInPerson = JsonConvert.DeserializeObject<Dictionary<IPCType, string>>(ReadToEnd(payInPerson));
            return settings;
        }

        private static string ReadToEnd(Stream stream)
        {
            // Disposing the StreamReader also closes the stream passed in, so callers can't read
            // these streams again after ReadSettings.
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
