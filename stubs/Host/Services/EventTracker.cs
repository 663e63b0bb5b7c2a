// Stand-in for 010's EventTracker (Firebase Analytics, App Center Analytics and Pendo): each event, screen and user
// switch is appended as one JSON line to events.log in FileSystem.AppDataDirectory.
using Newtonsoft.Json;
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Host.Services
{
    /// <summary>
    /// Writes each event to the events log file.
    /// </summary>
    public class EventTracker : IEventTracker
    {
        private static readonly object Lock = new object();

        public EventTracker()
        {
            FilePath = Path.Combine(FileSystem.AppDataDirectory, "events.log");
        }

        public string FilePath { get; }

        public string Description => $"File: {FilePath}";

        public void TrackEvent(string eventId)
        {
            this.TrackEvent(eventId, null);
        }

        public void TrackEvent(string eventId, string paramName, string value)
        {
            this.TrackEvent(eventId, new Dictionary<string, string> { { paramName, value } });
        }

        public void TrackEvent(string eventId, IDictionary<string, string> parameters)
        {
            Write(new { Event = eventId, Parameters = parameters != null && parameters.Any() ? parameters : null });
        }

        public void TrackScreen(string screenName)
        {
            Write(new { Screen = screenName });
        }

        public void Init(string userId, string clientId)
        {
            Write(new { Init = new { UserId = userId, ClientId = clientId } });
        }

        public void SwitchUser(string userId, string clientId)
        {
            // With no user id, the user does not switch; the current user stays.
            if (string.IsNullOrEmpty(userId)) return;
            Write(new { SwitchUser = new { UserId = userId, ClientId = clientId ?? "unknown" } });
        }

        private void Write(object entry)
        {
            var line = JsonConvert.SerializeObject(new { Time = DateTimeOffset.Now, Entry = entry }, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            lock (Lock)
            {
                File.AppendAllText(FilePath, line + System.Environment.NewLine);
            }
        }
    }
}
