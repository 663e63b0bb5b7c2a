/*
 * Wraps the Pendo SDK behind IPendoAnalytics, gated by the UsePendo setting read once at
 * construction: when it is false, every public method returns without touching Pendo. Init sets up
 * the SDK and then starts a session through SwitchUser. SwitchUser starts a session keyed by
 * visitor and account ids, carrying device, app and environment details, and records a
 * "SwitchVisitor" event with the same details. Track converts string parameters into the
 * object-valued dictionary Pendo expects. The Activity property is assigned by EventTracker when
 * it is given this implementation.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using SELROZO.Anywhere.Common.Interfaces;
using Sdk.Pendo.IO;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class PendoAnalytics : IPendoAnalytics
    {
        private const string PendoAppKey = "YOUR_PENDO_APP_KEY";
        private readonly bool _usePendo;
        private readonly IPlatformInfo _platformInfo;
        private readonly IApplicationSettings _settings;
        public PendoAnalytics(IApplicationSettings settings, IPlatformInfo platformInfo)
        {
            _settings = settings;
            // The flag is copied, so later changes to the settings object do not switch Pendo on
            // or off.
            _usePendo = settings.UsePendo;
            _platformInfo = platformInfo;
        }

        public Activity Activity { get; set; }

        public void Init(string userGuid, string clientId)
        {
            if (!_usePendo)
            {
                return;
            }

            // A missing client id is replaced by "unknown" before setup.
            if (string.IsNullOrEmpty(clientId))
            {
                clientId = "unknown";
            }

            var builder = new Pendo.PendoOptions.Builder();

            Pendo.Setup(PendoAppKey, builder.Build(), null);
            this.SwitchUser(userGuid, clientId);
        }

        public void SwitchUser(string userGuid, string clientId)
        {
            if (!_usePendo)
            {
                return;
            }

            // An empty user id is normalised to null, so Pendo receives null rather than "".
            if (string.IsNullOrEmpty(userGuid))
            {
                userGuid = null;
            }

            if (string.IsNullOrEmpty(clientId))
            {
                clientId = "unknown";
            }

            // Visitor and account ids are sent twice: as session arguments and again inside both
            // metadata dictionaries.
            Pendo.StartSession(userGuid, clientId, GetPlatformInfo(userGuid, clientId), GetAccountInfo(userGuid, clientId));
            Pendo.Track("SwitchVisitor", GetPlatformInfo(userGuid, clientId));
        }

        public void Track(string eventName, IDictionary<string, string> @params)
        {
            if (!_usePendo)
            {
                return;
            }

            // Null parameters become an empty dictionary, so Pendo always receives a properties
            // object.
            var properties = @params?.Select(x => new KeyValuePair<string, object>(x.Key, x.Value)).ToDictionary(v => v.Key, v => v.Value) ?? new Dictionary<string, object>();
            Pendo.Track(eventName, properties);
        }


        private Dictionary<string,object> GetPlatformInfo(string userGuid, string clientId) 
            => new Dictionary<string, object>()
            {
                { "App Version", _platformInfo.GetAppVersion() },
                { "Device Manufacturer", _platformInfo.GetDeviceManufacturer() },
                { "Device Model",  _platformInfo.GetDeviceModel() },
                { "OS",  _platformInfo.GetOperatingSystem() },
                { "OS Version",  _platformInfo.GetOperatingSystemVersion() },
                { "VisitorId", userGuid },
                { "AccountId", clientId },
                { "Environment", _settings?.Environment.ToString() ?? "" }
            };

        private static Dictionary<string, object> GetAccountInfo(string visitorId, string accountId) 
            => new Dictionary<string, object>()
            {
                { "VisitorId", visitorId},
                { "AccountId", accountId}
            };
    }
}
