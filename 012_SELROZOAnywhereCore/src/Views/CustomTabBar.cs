/*
 * Tab bar that resolves the message hub from the TinyIoC container when constructed and exposes a
 * settable navigation view model for callers to assign.
 */
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Messaging;
using TinyMessenger;
using TinyIoC;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Views
{
    public class CustomTabBar : TabBar
    {
        public CustomTabBar()
        {
            MessagingCenter = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
        }

        public INavigationViewModel ViewModel { get; set; }

        protected ITinyMessengerHub MessagingCenter { get; }
    }
}
