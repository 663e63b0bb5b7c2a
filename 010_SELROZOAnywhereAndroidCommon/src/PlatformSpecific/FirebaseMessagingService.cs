/*
 * Android service that receives Firebase Cloud Messaging callbacks. Its dependencies are resolved
 * from the TinyIoC container in the constructor, and TryResolve leaves a field null when nothing
 * is registered. A message whose data holds a CONFIG_STATE key activates the remote configuration.
 * When that finishes without fault, a RemoteConfigurationUpdateMessage is published on the
 * messenger hub. A refreshed token is logged and the device subscribes to the PUSH_RC topic.
 */
using System.Threading.Tasks;
namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
	using global::Android.App;
	using Firebase.Messaging;
	using SELROZO.Anywhere.Common.Interfaces;
	using TinyIoC;
	using TinyMessenger;
	using SELROZO.Anywhere.Common.Messages;
	using Dravilio.Logging.Common.Interfaces;

	[Service(Exported = false, Enabled = true, DirectBootAware = true)]
	[IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT", "com.google.firebase.INSTANCE_ID_EVENT" })]
	public class FirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
	{
		private readonly IRemoteConfigurationService _remoteConfigService;
		private readonly IYuleLog _log;
		public FirebaseMessagingService()
		{
			TinyIoCContainer.Current.TryResolve(out _remoteConfigService);
			// The named "type" parameter passes this service's type to the logger being resolved.
			TinyIoCContainer.Current.TryResolve(new NamedParameterOverloads { { "type", typeof(FirebaseMessagingService) } }, out _log);

		}

		public override void OnMessageReceived(RemoteMessage message)
		{
			// Comparing with true also covers a message whose Data is null.
			if (message.Data?.ContainsKey("CONFIG_STATE") == true)
			{
				// The activation is not awaited, so the base handler runs at once and the hub is
				// resolved only after activation completes.
				_remoteConfigService.ActiveAsync().ContinueWith(t =>
				{
					if (t.IsFaulted) return;
					TinyIoCContainer.Current.TryResolve(out ITinyMessengerHub hub);
					hub?.Publish(new RemoteConfigurationUpdateMessage(this));
				}).ConfigureAwait(false);
			}

			base.OnMessageReceived(message);
		}

		public override void OnNewToken(string token)
		{
			base.OnNewToken(token);
			// The message is built lazily through a lambda.
			_log.Debug(() => "[SelrozoFirebaseMessagingService] Refreshed Token", null, nameof(OnNewToken));
			FirebaseMessaging.Instance.SubscribeToTopic("PUSH_RC");
		}
	}
}
