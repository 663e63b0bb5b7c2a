/*
 * Wraps Firebase Remote Config for the shared IRemoteConfigurationService contract. Google Play
 * Services tasks are turned into awaitable .NET tasks through TaskCompleteListener. Typed values
 * are read as JSON strings. The service also listens for real-time config updates: it activates
 * them and announces the change on the TinyMessenger hub.
 */
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using Android.Gms.Tasks;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;
using Dravilio.Logging.Common.Interfaces;
using Exception = System.Exception;
using Task = System.Threading.Tasks.Task;
using Newtonsoft.Json;
using SELROZO.Anywhere.Common.Messages;
using TinyMessenger;


namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
   public class RemoteConfigurationService : Java.Lang.Object, IRemoteConfigurationService, IConfigUpdateListener
   {
      public RemoteConfigurationService()
      {
         // A minimum fetch interval of 3600 seconds means fetches within an hour of the last one
         // reuse cached values instead of reaching the server.
         var configSettings = new FirebaseRemoteConfigSettings
            .Builder()
            .SetMinimumFetchIntervalInSeconds(3600)
            .Build();

         // The settings task is not awaited, so the constructor returns before Firebase has
         // applied them.
         FirebaseRemoteConfig.Instance.SetConfigSettingsAsync(configSettings);
         FirebaseRemoteConfig.Instance.AddOnConfigUpdateListener(this);
      }
      
      public Task FetchAndActivateAsync()
      {
         return ToAwaitableTask(FirebaseRemoteConfig.Instance.FetchAndActivate());
      }

      public Task ActiveAsync()
      {
         return ToAwaitableTask(FirebaseRemoteConfig.Instance.Activate());
      }

      public Task<TInput> GetAsync<TInput>(string key)
      {
         // A missing key or empty string yields default(TInput); any other value must be valid
         // JSON for TInput or deserialization throws.
         var jsonValue = FirebaseRemoteConfig.Instance.GetString(key);
         if (!string.IsNullOrEmpty(jsonValue))
         {
            return Task.FromResult(JsonConvert.DeserializeObject<TInput>(jsonValue));
         }
         return Task.FromResult(default(TInput));
      }

      public Task SetDefaults()
      {
         return ToAwaitableTask(FirebaseRemoteConfig.Instance.SetDefaultsAsync(Resource.Xml.remote_config_defaults));
      }

      /// <summary>
      /// Completes the returned task from the Play Services task's completion callback, with its
      /// result, cancellation or exception.
      /// </summary>
      public Task<Java.Lang.Object> ToAwaitableTask(global::Android.Gms.Tasks.Task task)
      {
         var tcs = new TaskCompletionSource<Java.Lang.Object>();
         var listener = new TaskCompleteListener(tcs);
         task.AddOnCompleteListener(listener);
         return tcs.Task;
      }

      public void OnError(FirebaseRemoteConfigException p0)
      {
         // The logger is resolved on each error, and the error is skipped if no IYuleLog is
         // registered.
         TinyIoCContainer.Current.TryResolve(new NamedParameterOverloads { { "type", typeof(RemoteConfigurationService) } }, out IYuleLog log);

         log?.Error(() => p0.Message, p0 as Exception);
      }

      public void OnUpdate(ConfigUpdate p0)
      {
         // An update is only fetched by Firebase; it must be activated before reads see it. The
         // message is published only after activation, and is skipped if activation faulted.
         ToAwaitableTask(FirebaseRemoteConfig.Instance.Activate()).ContinueWith(t =>
         {
            if (t.IsFaulted)
            {
               return;
            }

            if (TinyIoCContainer.Current.TryResolve(out ITinyMessengerHub hub))
            {
               hub.Publish(new RemoteConfigurationUpdateMessage(this));
            }
         });
      }
   }

   public class TaskCompleteListener : Java.Lang.Object, IOnCompleteListener
   {
      private readonly TaskCompletionSource<Java.Lang.Object> _taskCompletionSource;

      public TaskCompleteListener(TaskCompletionSource<Java.Lang.Object> tcs)
      {
         _taskCompletionSource = tcs;
      }

      public void OnComplete(global::Android.Gms.Tasks.Task task)
      {
         // Cancellation is checked first; anything neither cancelled nor successful is reported as
         // the task's exception.
         if (task.IsCanceled)
            _taskCompletionSource.SetCanceled();
         else if (task.IsSuccessful)
            _taskCompletionSource.SetResult(task.Result);
         else
            _taskCompletionSource.SetException(task.Exception);
      }
   }
}
