/*
 * Drives the in-person payment screen. On initialization it points a web view at the Tickets
 * payment URL with the app token appended, and it exposes one tile model for every IPCType value.
 * A checkout request from the page stores the cart type and the checkout payload in the shared
 * parameter helper and then navigates to the checkout route. A single-slot semaphore lets only one
 * checkout run at a time. A separate command navigates to the IPC route and passes the chosen type
 * as a query value.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using TinyIoC;
using TinyMessenger;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using Xamarin.Forms;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Messages;
using System.Collections.Generic;
using SELROZO.Anywhere.Common;
using System;
using AppBarHelper = SELROZO.Anywhere.ViewModels.Helpers.AppBarHelper;

namespace SELROZO.Anywhere.ViewModels
{
    public class IPCMainViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved from the TinyIoC container in the constructor; it stays null when no hub is
        /// registered, and the finalizer checks for that.
        /// </summary>
        readonly ITinyMessengerHub _hub;         
        private TinyMessageSubscriptionToken _checkoutToken;
        private ICommand _externalCommand;
        /// <summary>
        /// Has one slot, so only one checkout navigation runs at a time.
        /// </summary>
        private readonly SemaphoreSlim _checkoutSemaphoreSlim = new(1, 1);

        private WebViewSource _webSource = new HtmlWebViewSource();
        public WebViewSource WebSource
        {
            get => _webSource;
            set => SetProperty(ref _webSource, value, nameof(WebSource));
        }        

        public IPCMainViewModel()
        {
            TinyIoCContainer.Current.TryResolve(out _hub);
        }        

        public override ICommand CheckoutCommand => _checkoutCommand ??
             (_checkoutCommand = new AsyncCommand<WebCheckout>(async (WebCheckout c) =>
             {
                 // A tap that arrives while a checkout is already in progress is dropped, not
                 // queued.
                 if(_checkoutSemaphoreSlim.CurrentCount <= 0) return;

                 await _checkoutSemaphoreSlim.WaitAsync();
                 try
                 {                    
                     // Both parameters are stored before navigating, so they are in place when the
                     // ProcessCheckout route is handled.
                     ParameterHelper.Instance.SetParameter("CartType", CartType.PayInPerson);
                     ParameterHelper.Instance.SetParameter("WebCheckout", c);
                     await NavigateOnMainThreadAsync("ProcessCheckout");

                 }
                 finally
                 {
                     _checkoutSemaphoreSlim.Release();
                 }
             }));

        public ICommand ExternalCommand =>  _externalCommand ?? (_externalCommand = new AsyncCommand<IPCType?>(async (type) =>
        {
            // A null type is interpolated as empty text, which gives the query "type=" with no
            // value.
            await Xamarin.Forms.Shell.Current.GoToAsync($"IPC?type={type}");

        }));

        /// <summary>
        /// Builds new models on every read, one per IPCType value, in the order Enum.GetValues
        /// returns them.
        /// </summary>
        public IEnumerable<IPCModel> Items => Enum.GetValues(typeof(IPCType)).Cast<IPCType>().Select(x => new IPCModel(x));

        public override Task Initialize()
        {
            SetDefaultAppBarOptions();

            // Display WebView based on Parameter
            AppBarHelper.SetTitleOptions(this, "Tickets Box Office");
            // Parsing this fixed name selects the Tickets member. The URL is that member's
            // PayInPerson entry with the app token appended as magicToken.
            if (Enum.TryParse("Tickets", out IPCType myParam))
            {
                WebSource = new UrlWebViewSource
                {
                    Url = ApplicationSettings.PayInPerson[myParam] + "&magicToken=" + AppSession.AppToken,                    
                };
                Title = myParam.ToDescription();
            }
            

            return base.Initialize();
        }

        /// <summary>
        /// Unsubscribes from the checkout popup message only when both the hub and a subscription
        /// token are present.
        /// </summary>
        ~IPCMainViewModel()
        {
            if (_hub != null && _checkoutToken != null)
                _hub.Unsubscribe<CheckoutPopupMessage>(_checkoutToken);
        }
    }
}
