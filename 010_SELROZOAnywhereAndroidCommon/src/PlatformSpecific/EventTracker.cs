/*
 * Sends each analytics event to three sinks: Firebase Analytics, App Center Analytics and the
 * injected IPendoAnalytics. The constructor gets the Firebase instance from the activity's
 * application context and hands the activity to a concrete PendoAnalytics. The shorter TrackEvent
 * overloads funnel into the dictionary overload. That overload gives Firebase a lower-case,
 * underscore-separated event name, while App Center and Pendo receive the name unchanged. User
 * identity is pushed to all three sinks by SwitchUser, while Init only forwards to Pendo.
 */
namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
	using global::Android.App;
    using global::Android.OS;
    using Firebase.Analytics;
    using SELROZO.Anywhere.Common.Interfaces;
    using System.Linq;
	using System.Collections.Generic;
    using Microsoft.AppCenter;
	using Microsoft.AppCenter.Analytics;

    public class EventTracker : IEventTracker
	{
		private readonly FirebaseAnalytics _firebaseAnalytics;
		private readonly IPendoAnalytics _pendoAnalytics;

		public EventTracker(Activity activity, IPendoAnalytics pendoAnalytics)
		{
			_firebaseAnalytics = FirebaseAnalytics.GetInstance(activity.ApplicationContext);
			_pendoAnalytics = pendoAnalytics;

			// Pass activity to pendoAnalytics if it's PendoAnalytics,
			// for other implementations do nothing
			if (_pendoAnalytics is PendoAnalytics pendoAnalyticsImpl)
			{
				pendoAnalyticsImpl.Activity = activity;
			}
		}

		public string Description => $"Firebase: {Firebase.FirebaseApp.Instance.Options.ProjectId}";

		public void TrackEvent(string eventId)
		{
			this.TrackEvent(eventId, null);
		}

		public void TrackEvent(string eventId, string paramName, string value)
		{
			// Wraps the single pair in a one-entry dictionary so every path shares the same
			// logging logic.
			this.TrackEvent(eventId, new Dictionary<string, string> { { paramName, value } });
		}

		public void TrackEvent(string eventId, IDictionary<string, string> parameters)
		{
			// Only spaces are replaced; for example "Screen Opened" becomes "screen_opened", and a
			// null id becomes "unknown" for Firebase only.
			var eventIdLowerSnakeCase = eventId?.ToLower().Replace(" ", "_") ?? "unknown";

			// An empty dictionary is treated like null: Firebase gets no bundle, and Pendo still
			// receives the original null or empty parameters.
			if (parameters == null || !parameters.Any())
			{
				_firebaseAnalytics.LogEvent(eventIdLowerSnakeCase, null);
				Analytics.TrackEvent(eventId);
				_pendoAnalytics.Track(eventId, parameters);
			}
			else
			{
				// The bundle is disposed once Firebase has logged the event; every value is stored
				// as a string.
				using (var firebaseParams = new Bundle())
				{
					foreach (var eventParam in parameters)
					{
						firebaseParams.PutString(eventParam.Key, eventParam.Value);
					}

					_firebaseAnalytics.LogEvent(eventIdLowerSnakeCase, firebaseParams);
				}

				Analytics.TrackEvent(eventId, parameters);
				_pendoAnalytics.Track(eventId, parameters);
			}
		}

		public void TrackScreen(string screenName)
		{
			var eventParams = new Bundle();
			// Firebase records the screen under its standard screen-view event, while App Center
			// and Pendo use the screen name itself as the event name.
			eventParams.PutString(FirebaseAnalytics.Param.ScreenName, screenName);
			_firebaseAnalytics.LogEvent(FirebaseAnalytics.Event.ScreenView, eventParams);
			Analytics.TrackEvent(screenName);
			_pendoAnalytics.Track(screenName, null);
		}

		public void Init(string userId, string clientId)
		{
			_pendoAnalytics.Init(userId, clientId);
		}

		public void SwitchUser(string userId, string clientId)
		{
			// A null or empty user id leaves all three sinks unchanged; a null client id becomes
			// "unknown" for Pendo only.
			if (string.IsNullOrEmpty(userId)) return;
			_firebaseAnalytics.SetUserId(userId);
			AppCenter.SetUserId(userId);
			_pendoAnalytics.SwitchUser(userId, clientId ?? "unknown");
		}
	}
}
