/*
 * Hosts a checkout web view that loads pages sent through the messenger hub and intercepts
 * navigations that use the msbanywhere scheme. The checkout host comes from a redirect message or,
 * failing that, from the first ordinary navigation. A tokenrefresh callback is honored only when
 * its redirectUrl has that same host. Other intercepted callbacks that carry clientID, cartID and
 * returnToSite become a WebCheckout, which is passed to the view model's checkout command.
 */
namespace SELROZO.Anywhere.Views
{
   using SELROZO.Anywhere.Common.Helpers;
   using SELROZO.Anywhere.Common.Messages;
   using SELROZO.Anywhere.Common.Pages;
   using SELROZO.Anywhere.Models.Interfaces;
   using SELROZO.Anywhere.Service.Common.Interfaces;
   using SELROZO.Anywhere.ViewModels;
   using SELROZO.Anywhere.ViewModels.Models.Checkout;
   using System;
   using System.Collections.Generic;
   using System.Web;
   using TinyIoC;
   using TinyMessenger;
   using Xamarin.Essentials;
   using Xamarin.Forms;

#pragma warning disable OC004 // Missing xaml.cs code behind class
   public partial class IPCMain : BaseContentPage<IPCMainViewModel>
   {
      private ITinyMessengerHub _messenger;
      private TinyMessageSubscriptionToken _viewToken;
      /// <summary>
      /// Host that a token refresh redirect must match; it stays null until set, and refresh
      /// callbacks are ignored until then.
      /// </summary>
      private string _checkoutHost;

      public IPCMain()
      {
         this.InitializeComponent();

         this.TicketsWebView.Navigating += this.WebView_OnNavigating;

         // If the hub cannot be resolved, _messenger stays null and no redirect subscription is
         // made.
         _ = TinyIoCContainer.Current.TryResolve(out this._messenger);
         this._viewToken = this._messenger?.Subscribe<CheckoutRedirectMessage>(ipc =>
         {
            this.TicketsWebView.Source = ipc.RedirectUri;
            // A redirect message always overwrites the host, while navigation only fills it when
            // it is still null.
            this._checkoutHost = HostOf((this.TicketsWebView.Source as UrlWebViewSource)?.Url);

            return;
         });
      }

      private void WebView_OnNavigating(object s, WebNavigatingEventArgs e)
      {
         if (e?.Url?.StartsWith("msbanywhere://", StringComparison.OrdinalIgnoreCase) != true)
         {
            // The host is taken from the first ordinary navigation only if no redirect message has
            // set it first.
            if (this._checkoutHost == null)
               this._checkoutHost = HostOf(e?.Url);

            return;
         }

         e.Cancel = true; // if we intercept this, we cancel it. 

         Uri uri = new Uri(e.Url);
         Dictionary<string, string> parameters = QueryHelper.ParseQuery(uri.Query);
         string action = uri?.Authority?.ToLower();

         if (action == "tokenrefresh" && parameters.TryGetValue("redirectUrl", out string url))
         {
            string redirectHost = HostOf(url);
            // A missing host on either side, or hosts that differ (compared case-insensitively),
            // drops the callback; the navigation is already cancelled.
            if (this._checkoutHost == null || redirectHost == null ||
                  !string.Equals(redirectHost, this._checkoutHost, StringComparison.OrdinalIgnoreCase))
               return;
            _ = TinyIoCContainer.Current.TryResolve<IAuthenticationService>(out IAuthenticationService auth);
            _ = TinyIoCContainer.Current.TryResolve(out IAppSession session);

            // The login call and source change run on the main thread, and magicToken is appended
            // after an ampersand following the given url.
            _ = MainThread.InvokeOnMainThreadAsync(() =>
            {
               SELROZO.Anywhere.Models.Login login = auth.Login(session.SessionToken);
               string refreshUrl = $"{url}&magicToken={login.AppToken}";
               this.TicketsWebView.Source = refreshUrl;
            });

            return;
         }

         // If any of the three parameters is missing, the callback is dropped silently.
         if (!parameters.TryGetValue("clientID", out string clientId) ||
               !parameters.TryGetValue("cartID", out string cartId) ||
               !parameters.TryGetValue("returnToSite", out string returnToSite))
            return;

         // returnToSite is URL-decoded before use, while clientID and cartID are passed as parsed.
         WebCheckout checkout = new WebCheckout(clientId, cartId, HttpUtility.UrlDecode(returnToSite));
         this.ViewModel.CheckoutCommand.Execute(checkout);
      }

      private static string HostOf(string url)
      {
         // Returns null for null, relative or unparsable URLs and for absolute URIs with no host.
         return Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && !string.IsNullOrEmpty(uri.Host) ? uri.Host : null;
      }
   }
#pragma warning restore OC004 // Missing xaml.cs code behind class
}
