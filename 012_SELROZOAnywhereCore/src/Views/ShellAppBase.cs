/*
 * Shell base classes. The non-generic one closes the flyout with a fixed half-second wait and
 * toggles the nav bar. The generic one binds a view model resolved from the TinyIoC container and
 * logs each navigation at trace level. Its Navigated and Navigating handlers are attached in the
 * constructor and are virtual, so subclasses can override them.
 */
using System;
using SELROZO.Anywhere.Core.ViewModels;
using TinyIoC;
using Xamarin.Forms;
using System.Threading.Tasks;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Core.Views
{
    public abstract class ShellAppBase<TViewModel> : ShellAppBase where TViewModel : ShellAppBaseViewModel
    {
        private IYuleLog _log;

        protected ShellAppBase()
        {
            BindingContext = TinyIoCContainer.Current.Resolve<TViewModel>();

            Navigated += AppShell_OnNavigated;
            Navigating += AppShell_OnNavigating;

            _log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads
            {
                {"type", GetType()}
            });
        }

        public TViewModel ViewModel => BindingContext as TViewModel;

        protected virtual void AppShell_OnNavigated(object sender, ShellNavigatedEventArgs e)
        {
            // The message is built inside a lambda, so the string is formatted only if the logger
            // calls it. When Previous is null, the message leaves out the location being navigated
            // from.
            _log.Trace(() => e.Previous != null
                        ? $"Navigating from {e.Previous.Location.OriginalString} to {e.Current.Location.OriginalString} via {e.Source}."
                        : $"Navigating to {e.Current.Location.OriginalString} via {e.Source}.");
        }

        protected virtual void AppShell_OnNavigating(object sender, ShellNavigatingEventArgs e)
        {
            _log.Trace(() => e.Current != null
                        ? $"Navigating from {e.Current.Location.OriginalString} to {e.Target.Location.OriginalString} via {e.Source}."
                        : $"Navigating to {e.Target.Location.OriginalString} via {e.Source}.");
        }
    }

    public abstract class ShellAppBase : Shell
    {
        public static readonly TimeSpan TimeFlyoutCloses = TimeSpan.FromSeconds(.5);

        internal async Task CloseFlyoutAsync()
        {
            FlyoutIsPresented = false;
            // Awaiting the 0.5 s delay means the caller resumes only after TimeFlyoutCloses has
            // passed.
            await Task.Delay(TimeFlyoutCloses);
        }

        internal void EnableFlyout(bool enabled)
        {
            SetNavBarIsVisible(this, enabled);
        }
    }
}
