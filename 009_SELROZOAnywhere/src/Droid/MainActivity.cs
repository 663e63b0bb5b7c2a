/*
 * Starts the Android app: the launcher activity initialises Firebase, the card reader platform,
 * the dependency registrations and Xamarin.Forms before loading FormsApp, then sets the status bar
 * colour and the notification channel. Later lifecycle callbacks forward resume and permission
 * results to Xamarin.Essentials and the card reader library. The hardware back button and the
 * action bar's home button both defer to a custom back action on the top modal page, or else the
 * top navigation page, when that page provides one. A nested activity receives web authentication
 * redirects, and several methods are exported to Java by name to report device details or inject
 * key presses.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Firebase;
using FFImageLoading.Forms.Platform;
using CALNOREN.Card.Reader;
using Java.Interop;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Configuration;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Views;
using Plugin.CurrentActivity;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;
using Telerik.XamarinForms.Common.Android;
using Platform = Xamarin.Essentials.Platform;

namespace SELROZO.Anywhere.Droid
{
    /// <summary>
    /// SingleInstance keeps one copy of this activity, and handling orientation and screen size
    /// changes itself means a rotation does not recreate it and rerun OnCreate.
    /// </summary>
    [Activity(Label = "SELROZO Anywhere", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.SingleInstance)]
    [IntentFilter(new[] { "android.intent.action.VIEW" }, Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" })]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        private static readonly string TAG = "MainActivity";

        // ID of the channel used to post notifications
        internal static readonly string CHANNEL_ID = "my_notification_channel";

        internal static readonly int NOTIFICATION_ID = 100;

        // Receives browser redirects that use the msbanywhere scheme and hands them to the
        // Xamarin.Essentials web authenticator; NoHistory keeps it out of the back stack once it
        // finishes.
        [Activity(NoHistory = true, LaunchMode = LaunchMode.SingleTop, Exported = true)]
        [IntentFilter(new[] { "android.intent.action.VIEW" }, Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" }, DataScheme = "msbanywhere")]

        public class WebAuthenticationCallbackActivity : Xamarin.Essentials.WebAuthenticatorCallbackActivity
        {
            protected override void OnResume()
            {
                base.OnResume();
                Xamarin.Essentials.Platform.OnResume(null);
            }
        }
        // Set at the start of OnCreate so other code can reach this activity as a Context; it is
        // null until then.
        internal static Context Instance { get; private set; }
        protected override void OnCreate(Bundle bundle)
        {
            // The action bar feature and splash theme are applied before base.OnCreate, since
            // window features must be requested before any content is set.
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetTheme(Resource.Style.Splash);
            Instance = this;
            FirebaseApp.InitializeApp(this);
            CrossCurrentActivity.Current.Init(this, bundle);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += UnhandledExceptionRaiser;

            // The card reader platform and the service registrations are set up before Forms is
            // initialised and FormsApp is loaded, so those registrations already exist when the
            // shared app starts.
            CALNOREN.Card.Reader.Platform.Init(this, bundle);
            var platformSetup = new PlatformSetup(this, new RegistrationBuilder(new IoCProvider(TinyIoCContainer.Current)));
            platformSetup.Setup();

            new Registration().Init();

            CachedImageRenderer.Init(true);
            base.OnCreate(bundle);
            // Feature flags only take effect when set before Forms.Init.
            Forms.SetFlags("CollectionView_Experimental");
            Forms.Init(this, bundle);
            // Tracking and remote configuration are optional: when either service is not
            // registered in the container, its setup is skipped.
            if (TinyIoCContainer.Current.TryResolve<IEventTracker>(out var tracker))
            {
                tracker.Init(null, "unknown");
            }
            if (TinyIoCContainer.Current.TryResolve<IRemoteConfigurationService>(out var configService))
            {
                // Defaults are applied first and the fetch runs only if that did not fault; the
                // chain is not awaited, so OnCreate carries on while the fetch may still be
                // pending.
                configService.SetDefaults().ContinueWith<Task>(async t =>
                {
                    if(!t.IsFaulted)
                        await configService.FetchAndActivateAsync();
                });
            }
            LoadApplication(new FormsApp());	
            Platform.Init(this, bundle);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            DeviceDisplay.KeepScreenOn = true;
            SetStatusBarColor(Color.FromRgb(46, 111, 171).ToAndroidColor());
            CreateNotificationChannel();
        }
        protected override void OnResume()
        {
            base.OnResume();
            Xamarin.Essentials.Platform.OnResume(null);
        }

        private void UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
        }

        private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
        }

        private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        // Permission results are passed on to Xamarin.Essentials, the base activity and the card
        // reader library, so whichever of them made the request can complete it.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            CALNOREN.Card.Reader.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        // The home button in the action bar is treated like back: the top modal page is checked
        // before the navigation stack, and a custom back action, when present, replaces the
        // default handling and the method returns false.
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                IBackButtonActionProvider provider = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as IBackButtonActionProvider;
                // A modal page that offers no custom action falls through to the default handling
                // without looking at the navigation stack.
                if (provider != null)
                {
                    if (provider.CustomBackButtonAction != null)
                    {
                        provider.CustomBackButtonAction();
                        return false;
                    }
                    return base.OnOptionsItemSelected(item);
                }
                else
                {
                    IBackButtonActionProvider providerb = Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault() as IBackButtonActionProvider;
                    if (providerb != null)
                    {
                        if (providerb.CustomBackButtonAction != null)
                        {
                            providerb.CustomBackButtonAction();
                            return false;
                        }
                    }
                    return base.OnOptionsItemSelected(item);
                }
            }
            return base.OnOptionsItemSelected(item);
        }
        public override void OnBackPressed()
        {
            // Same order as the home button: top modal page first, then the top page of the
            // navigation stack, with base.OnBackPressed only when the page found has no custom
            // action or neither page is a provider.
            IBackButtonActionProvider provider = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as IBackButtonActionProvider;
            if (provider != null)
            {
                if (provider.CustomBackButtonAction != null)
                {
                    provider.CustomBackButtonAction();
                }
                else
                {
                    base.OnBackPressed();
                }
            }
            else
            {
                IBackButtonActionProvider providerb = Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault() as IBackButtonActionProvider;
                if (providerb != null)
                {
                    if (providerb.CustomBackButtonAction != null)
                    {
                        providerb.CustomBackButtonAction();
                    }
                    else
                    {
                        base.OnBackPressed();
                    }
                }
                else
                {
                    base.OnBackPressed();
                }
            }
        }

        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                // Notification channels are new in API 26 (and not a part of the
                // support library). There is no need to create a notification 
                // channel on older versions of Android.
                return;
            }

            // The channel is registered under CHANNEL_ID, so notifications posted with that id are
            // shown in this channel.
            NotificationChannel channel = new NotificationChannel(CHANNEL_ID,
                                                "FCM Notifications",
                                                NotificationImportance.Default)
            {
                Description = "Firebase Cloud Messages appear in this channel"
            };

            NotificationManager manager = (NotificationManager)GetSystemService(global::Android.Content.Context.NotificationService);
            // The null-conditional call skips creation if the system service is unavailable.
            manager?.CreateNotificationChannel(channel);
        }



        // Export publishes the method to Java under this name, so Java-side callers can invoke it
        // on the activity.
        [Export("GetDeviceInfo")]
        public string GetDeviceInfo()
        {
            return DeviceInfo.Idiom.ToString();
        }

        [Export("GetDeviceModel")]
        public string GetDeviceModel()
        {
            return DeviceInfo.Model.ToString();
        }
        [Export("GetDeviceName")]
        public string GetDeviceName()
        {
            return DeviceInfo.Name.ToString();
        }
        [Export("GetDeviceVersion")]
        public string GetDeviceVersion()
        {
            return DeviceInfo.VersionString.ToString();
        }
        [Export("GetPhoneHeight")]
        public string GetPhoneHeight()
        {
            // The display height is returned as text, in pixels.
            return DeviceDisplay.MainDisplayInfo.Height.ToString();
        }

        [Export("InputKeyboard")]
        public void InputKeyboard(string text)
        {
            // Synchronous Instrumentation send methods may not be called on the main thread, so
            // the text is typed on a separate background thread and this method returns without
            // waiting for it.
            global::Android.App.Instrumentation inst = new global::Android.App.Instrumentation();
            
            var thrdAndroid = new Thread(() =>
            {
                Thread.CurrentThread.IsBackground = true;
                inst.SendStringSync(text);
            });
            thrdAndroid.Start();
        }

        [Export("DeviceKeyboard")]
        public void DeviceKeyboard(string type)
        {
            global::Android.App.Instrumentation inst = new global::Android.App.Instrumentation();
            // Only "Clear", sent as the delete key, and "Back" are recognised; any other value
            // does nothing.
            switch (type)
            {
                case "Clear":
                    var thrdClear = new Thread(() =>
                    {
                        Thread.CurrentThread.IsBackground = true;
                        inst.SendKeyDownUpSync(global::Android.Views.Keycode.Del);
                    });
                    thrdClear.Start();
                    break;
                case "Back":
                    var thrdBack = new Thread(() =>
                    {
                        Thread.CurrentThread.IsBackground = true;
                        inst.SendKeyDownUpSync(global::Android.Views.Keycode.Back);
                    });
                    thrdBack.Start();
                    break;
                default:
                    break;
            }
        }
    }
}
