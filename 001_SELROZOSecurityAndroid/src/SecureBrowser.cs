/*
 * Opens a URL in an Android Custom Tab. InvokeAsync binds a fresh Custom Tabs service connection
 * and launches the URL once connected, a disconnect raises OnDismissed, and DismissAsync unbinds
 * and drops the shared manager.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.Browser.CustomTabs;
using SELROZO.Security.Interfaces;

namespace SELROZO.Security.Android
{
    public class SecureBrowser : ISecureBrowser
    {
        private Context _context;
        private CustomTabsActivityManager _secureBrowser;

        public SecureBrowser(Context activity)
        {
            _context = activity;
        }

        public Action OnDismissed { get; set; }
        public async Task DismissAsync()
        {
            _secureBrowser?.UnbindService();
            _secureBrowser = null;
        }
        
        public Action<string> CallbackHandler { get; set; }

        public async Task InvokeAsync(string startUrl)
        {
            var task = new Task(() =>
            {
                if (_context == null)
                {
                    throw new Exception("Cannot get current top activity");
                }

                // Releasing any earlier binding keeps only one connection open.
                _secureBrowser?.UnbindService();
                // The context is cast to Activity here, so a context that is not an Activity
                // throws InvalidCastException.
                _secureBrowser = new CustomTabsActivityManager((Activity)_context);
                // Launching waits for the connected event because binding completes
                // asynchronously.
                _secureBrowser.CustomTabsServiceConnected += (a, b) => { _secureBrowser.LaunchUrl(startUrl, null); };
                _secureBrowser.CustomTabsServiceDisconnected += (a) => { OnDismissed?.Invoke(); };
                _secureBrowser.BindService(null);
            });
            task.Start();
            await task;
        }
        
    }
}
