/*
 * Starts the app: it resolves a registration builder from the TinyIoC container, runs setup and
 * logs diagnostics, then subscribes to messenger messages and shows a new AppShell. Menu item
 * messages enable or disable shell items by title, and a logout message rebuilds the shell on the
 * main thread. The lifecycle overrides publish an AppLifeCycleMessage for start, sleep and resume.
 * Start also launches App Center analytics and crash reporting, and resume runs the OTA update
 * check. Every messenger call is null-conditional, so without a messenger nothing is subscribed or
 * published.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System;
using TinyIoC;
using TinyMessenger;
using SELROZO.Anywhere.Common.Messages;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using SELROZO.Anywhere.Core.Messaging.Messages;
using SELROZO.Anywhere.Core.Messaging;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Helpers;

namespace SELROZO.Anywhere.Views
{
    public partial class FormsApp : Application
    {
        readonly ITinyMessengerHub _messenger;
        readonly TinyMessageSubscriptionToken _tabItemChangeMessageToken;
        /// <summary>
        /// Subscription tokens assigned in the constructor; each stays null when no messenger was
        /// resolved.
        /// </summary>
        readonly TinyMessageSubscriptionToken _menuItemChangeToken;
        readonly TinyMessageSubscriptionToken _tabChangeToken;
        readonly TinyMessageSubscriptionToken _menuChangeToken;
        readonly TinyMessageSubscriptionToken _logoutToken;


        public FormsApp()
        {
            var config = TinyIoCContainer.Current.Resolve<IRegistrationBuilder>();
            // Setup and diagnostics run before the messenger is resolved and before AppShell is
            // created.
            new ApplicationSetup(config).Setup();
            config.LogDiagnostics();

            NavigationPage.SetHasNavigationBar(this, false);

            InitializeComponent();
            // TryResolve leaves _messenger null if the hub is not registered.
            TinyIoCContainer.Current.TryResolve(out _messenger);
            _menuItemChangeToken = _messenger?.Subscribe<MenuItemChangeMessage>(HandleMenuItemChange);
            _tabChangeToken = _messenger?.Subscribe<TabChangeMessage>(HandleTabChange);
            _menuChangeToken = _messenger?.Subscribe<MenuChangeMessage>(HandleMenuChange);
            // Logout may be published from any thread, but MainPage must be replaced on the main
            // thread, so the reset is marshalled when needed.
            _logoutToken = _messenger?.Subscribe<LogoutMessage>((msg) => { 
                if (MainThread.IsMainThread) { ResetMainPage(); }
                else { MainThread.BeginInvokeOnMainThread(ResetMainPage); }
            });

            
            MainPage = new AppShell();
        }

        protected override void OnStart()
        {
            base.OnStart();
            AppCenter.Start(
                TinyIoCContainer.Current.Resolve<IApplicationSettings>().AppCenterSettings.AppSecret,
                typeof(Analytics), 
                typeof(Crashes));
            _messenger?.Publish(new AppLifeCycleMessage(this, CycleEventType.Start));
        }
        protected override void OnSleep()
        {
            base.OnSleep();
            _messenger?.Publish(new AppLifeCycleMessage(this, CycleEventType.Sleep));
        }
        protected override void OnResume()
        {
            base.OnResume();
            // The update check runs before subscribers hear about the resume.
            OtaUpdateChecker.RunOtaUpdateChecker();
            _messenger?.Publish(new AppLifeCycleMessage(this, CycleEventType.Resume));
        }

        void HandleMenuItemChange(MenuItemChangeMessage menuItemChange)
        {
            // Titles match case-insensitively, so a message for "settings" sets Enabled on every
            // shell item titled "Settings".
            Shell.Current.FindShellItem(x => string.Equals(menuItemChange.Content.Title, x.Title, StringComparison.InvariantCultureIgnoreCase))
                .ForEach(i => i.IsEnabled = menuItemChange.Content.Enabled);
        }

        void HandleTabChange(TabChangeMessage tabItemChange)
        {
        }

        void HandleMenuChange(MenuChangeMessage menuItemChange)
        {
        }

        void ResetMainPage()
        {
            // A fresh AppShell replaces the old one, dropping its navigation stack.
            MainPage = new AppShell();
        }

    }
}
