/*
 * Contract for analytics: events with no, one or many string parameters, screen views, a
 * description, and user and client ids set through Init or SwitchUser.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IEventTracker
    {
        void TrackEvent(string eventId);

        void TrackEvent(string eventId, string paramName, string value);

        void TrackEvent(string eventId, IDictionary<string, string> parameters);

        void TrackScreen(string screenName);

        void Init(string userId, string clientId);

        void SwitchUser(string userId, string clientId);

        string Description { get; }
    }
}
