using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Views;
using TinyIoC;
using TinyMessenger;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.ViewModels
{
    /// <summary>
    /// Base for screen view models. It keeps a busy counter and the messenger subscriptions
    /// released by ShutDown, and exposes one cancellation token per instance.
    /// </summary>
    public abstract class NavigationViewModel : BaseViewModel, INavigationViewModel
    {
        private string _title = string.Empty;
        private readonly HashSet<TinyMessageSubscriptionToken> _subscriptions = new HashSet<TinyMessageSubscriptionToken>();

        /// <summary>
        /// Counts nested busy requests, so each true set on IsBusy needs one matching false.
        /// </summary>
        private int _busyCount;

        private readonly CancellationTokenSource _source = new CancellationTokenSource();

        protected INavigationContext NavContext { get; }

        /// <summary>
        /// The hub is resolved once, in the static constructor, and shared by every view model. It
        /// must be registered in TinyIoC before the first view model is created.
        /// </summary>
        private static readonly ITinyMessengerHub MessengerHub;

        static NavigationViewModel()
        {
            MessengerHub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
        }

        protected NavigationViewModel()
        {
            CancellationToken = _source.Token;
            NavContext = TinyIoCContainer.Current.Resolve<INavigationContext>();
        }

        protected ITinyMessengerHub MessageCenter => MessengerHub;

        // Small trick: Even though get isn't locked, changing value to true or false couldn't happen without get
        // until ready.
        public override bool IsBusy
        {
            // Busy while any request is open. If two operations set true and one sets false, the
            // count is 1 and IsBusy stays true.
            get => _busyCount > 0;
            set
            {
                if (value)
                {
                    Interlocked.Increment(ref _busyCount);
                }
                else
                {
                    Interlocked.Decrement(ref _busyCount);
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The page title displayed in the nav bar
        /// Setting this will us the Shell framework set the Title in the nav bar
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string NextRoute { get; set; }

        /// <summary>
        /// With the default of true, ShutDown returns early and keeps every subscription. Override
        /// it with false to have them released.
        /// </summary>
        public virtual bool BackgroundActive => true;

        // Primarily here to prevent an instance of NavigationViewModel from being used when it is not a tabbed view.
        // Essentially, this is the "I have been initialized through the TabShellViewModel's Initialize method to establish child view models."
        public virtual bool HasBeenInitialized { get; set; }

        /// <summary>
        /// Wrapper to acquire the CancellationToken from the CancellationTokenSource
        /// </summary>
        public CancellationToken CancellationToken { get; }


        /// <summary>
        /// Casting to our wrapper not needed per se, but like a chef's knife that's for me.
        /// </summary>
        /// <remarks>
        /// Users should really use the INavigationContext when navigating.
        /// </remarks>
        protected ShellAppBase TheShell => Shell.Current as ShellAppBase;

        /// <summary>
        /// Requires the current Shell to be a ShellAppBase, because the cast yields null for any
        /// other Shell.
        /// </summary>
        public void EnableFlyout(bool enabled) => TheShell.EnableFlyout(enabled);

        #region Lifecycle Methods

        public virtual void PagePushed()
        {
            Log.Trace();
        }

        public virtual void PagePopped()
        {
            Log.Trace();
        }

        public virtual async Task Initialize()
        {
            Log.Trace();
            await Task.CompletedTask;
        }

        public virtual async Task ViewAppearing()
        {
            Log.Trace();
            await Task.CompletedTask;
        }

        public virtual async Task ShutDown()
        {
            Log.Trace();

            if (BackgroundActive)
            {
                return;
            }

            // Tokens are disposed off the UI thread. The last two continuations take
            // CancellationToken.None, so the source is always cancelled at the end. After that,
            // the token stays cancelled for the rest of this instance's life.
            await Task.Run(
                    () =>
                    {
                        foreach (var subscription in _subscriptions)
                        {
                            subscription.Dispose();
                        }

                        _subscriptions.Clear();
                    }, CancellationToken)
                .ContinueWith(
                    t => Log.Trace(() => t.IsCanceled ? "Task has been cancelled." : "Finished un-registering event handlers"),
                    CancellationToken)
                .ContinueWith(t => _source.Cancel(), CancellationToken.None)
                .ContinueWith(t => Log.Trace(() => "Finished un-registering event handlers"), CancellationToken.None);
        }


        public virtual async Task OnStart()
        {
            Log.Trace();
            await Task.CompletedTask;
        }

        public virtual async Task OnSleep()
        {
            Log.Trace();
            await Task.CompletedTask;
        }

        public virtual async Task OnResume()
        {
            Log.Trace();
            await Task.CompletedTask;
        }

        #endregion

        public virtual void Publish<TMessage>(TMessage message)
            where TMessage : class, ITinyMessage
        {
            MessengerHub.Publish(message);
        }

        public virtual async Task PublishAsync<TMessage>(TMessage message)
            where TMessage : class, ITinyMessage
        {
            // Once the source is cancelled, nothing is published and awaiting this throws a
            // cancellation exception.
            await Task.Run(() => MessengerHub.PublishAsync(message), CancellationToken);
        }

        public virtual void Subscribe<TMessage>(Action<TMessage> deliveryAction)
            where TMessage : class, ITinyMessage
        {
            var token = MessengerHub.Subscribe(deliveryAction);
            // Each token is stored once, so ShutDown disposes it once.
            if (!_subscriptions.Contains(token))
            {
                _subscriptions.Add(token);
            }
        }

        public void NavigateOnMainThread(string route)
        {
            // Returns before navigation runs, so the caller never sees failures from GoToAsync.
            // Use the async version to observe them.
            MainThread.BeginInvokeOnMainThread(async () => await Shell.Current.GoToAsync(route));
        }

        public Task NavigateOnMainThreadAsync(string route)
        {
            return MainThread.InvokeOnMainThreadAsync(() => Shell.Current.GoToAsync(route));
        }
    }

    /// <summary>
    /// This does not inherit the members declared in NavigationViewModel above.
    /// </summary>
    public abstract class NavigationViewModel<TData> : DataStoreViewModel<TData>
    {
        protected NavigationViewModel(IDataStore<TData> dataStore) : base(dataStore)
        {
        }
    }
}
