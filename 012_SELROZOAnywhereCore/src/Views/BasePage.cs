/*
 * Binds a page to a view model of type T and drives that view model through the page's appearance
 * lifecycle. The constructor resolves shared services from the TinyIoC container and builds a T as
 * the binding context. OnAppearing wires events, event maps and parameter properties, then
 * schedules a one-shot 200 ms timer. The timer initializes the view model once, calls
 * ViewAppearing and subscribes to app lifecycle messages. OnDisappearing undoes this work, and the
 * _isShown flag keeps a late timer from acting after the page has gone.
 */
using SELROZO.Anywhere.Core.Exceptions;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Messaging;
using SELROZO.Anywhere.Core.Messaging.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Attributes;
using OperationResult;
using TinyIoC;
using Xamarin.Forms;
using Dravilio.Logging.Common.Interfaces;
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Views
{
    public abstract class BasePage<T> : ContentPage, IPageLifetime where T : class, INavigationViewModel
    {
        #region Fields

        
        /// <summary>
        /// Tokens collected here are disposed together in DisposeAndClearSubscriptions when the
        /// page disappears.
        /// </summary>
        private readonly HashSet<TinyMessageSubscriptionToken> _subscriptions = new HashSet<TinyMessageSubscriptionToken>();
        /// <summary>
        /// Set true at the end of OnAppearing and false at the start of OnDisappearing, so OnTimer
        /// can tell whether the page is still shown.
        /// </summary>
        private bool _isShown;

        #endregion

        #region Constructors

        protected BasePage()
        {
            IoCProvider = TinyIoCContainer.Current.Resolve<IIoCProvider>();
            MessagingCenter = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
            // The concrete page type is passed as the named "type" argument, so a derived page
            // logs under its own type rather than BasePage.
            Log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", GetType() } });
            NavigationContext = TinyIoCContainer.Current.Resolve<INavigationContext>();
            // Must follow the IoCProvider assignment because it uses that provider's Container;
            // the second argument is null.
            BindingContext = IoCProvider.Container.Construct(typeof(T), null);
            
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Yields null whenever BindingContext holds something that is not a T.
        /// </summary>
        public virtual T ViewModel => BindingContext as T;

        #endregion

        #region Protected Properties

        protected ITinyMessengerHub MessagingCenter { get; }
        protected IIoCProvider IoCProvider { get; }
        protected IYuleLog Log { get; }
        protected INavigationContext NavigationContext { get; }
        #endregion


        #region Public Methods

        /// <summary>
        /// Gets or sets the next route to be executed upon navigation
        /// </summary>
        public string NextRoute { get; set; }

        /// <summary>
        ///     Allows methods to implement after the page is popped
        /// </summary>
        public virtual void PagePopped()
        {
            //THIS WILL BE EVERY FIRST CALL / INTERCEPT FOR WHEN A PAGE IS POPPED
            Log.Trace();
        }

        /// <summary>
        ///     Allows methods to implement after the page is pushed
        /// </summary>
        public virtual void PagePushed()
        {
            //THIS WILL BE EVERY FIRST CALL / INTERCEPT FOR WHEN A PAGE IS PUSHED
            Log.Trace();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///     Wires up query parameters for classes that overrides
        /// </summary>
        /// <param name="viewModel"></param>
        protected virtual void WireQueryParameters(T viewModel)
        {
            // Overrides that skip base lose this NextRoute hand-off to the view model.
            viewModel.NextRoute = NextRoute;
            Log.Trace();
        }

        /// <inheritdoc />
        protected override void OnAppearing()
        {
            Log.Debug(() =>
                $"CurrentItem.Route: {Shell.Current?.CurrentItem?.Route}");
            Log.Instrument(async log =>
            {
                base.OnAppearing();
                // Falls back to resolving T from the container when the binding context is not a
                // T; throws MvvmSetupException if both are null.
                var viewModel = ViewModel ?? IoCProvider.Container.Resolve<T>() ?? throw new MvvmSetupException($"Unable to resolve the ViewModel for type: {typeof(T).FullName}.");
                if (viewModel is IHandleEvents events)
                {
                    events.RegisterEvents();
                }
                    

                // Event maps are looked up by the declared type T here, while OnDisappearing looks
                // them up by the view model's runtime type.
                if (EventMaps.Registry.TryGetValue(typeof(T), out var maps))
                {
                    foreach (var map in maps)
                    {
                        map.Wire(viewModel);
                    }
                }

                // Only properties with both a getter and a setter and a ParameterAttribute are
                // filled; the attribute search includes inherited attributes.
                foreach (var nav in typeof(T).GetProperties().Where(property =>
                    property.GetGetMethod() != null
                    && property.GetSetMethod() != null
                    && property.GetCustomAttributes(typeof(ParameterAttribute), true).Any()))
                {
                    var parameterAttribute = (ParameterAttribute)nav.GetCustomAttributes(typeof(ParameterAttribute), true).First();
                    // The context is peeked by property name with the attribute's Optional flag; a
                    // null response leaves the property's current value in place.
                    var response = this.NavigationContext.Peek(nav.Name, parameterAttribute.Optional);
                    if (response != null)
                    {
                        nav.SetValue(viewModel, response);
                    }
                }

                // Runs after the parameter properties are set, so an override already sees
                // navigation values on the view model.
                WireQueryParameters(viewModel);

                BindingContext = viewModel; //Don't remove, renders content
                _isShown = true;
                // OnTimer returns false, so the timer fires once per appearance.
                Device.StartTimer(TimeSpan.FromMilliseconds(200), OnTimer);
            }, method: nameof(OnAppearing));
        }

        private bool OnTimer()
        {
            // The page disappeared within the 200 ms delay, so initialization and subscription are
            // skipped.
            if (!_isShown)
                return false;
            if (!ViewModel.HasBeenInitialized)
            {
                // Initialize is not awaited, so ViewAppearing below can run before it completes.
                // HasBeenInitialized is set only on success, so a failed Initialize is tried again
                // on the next appearance.
                ViewModel.Initialize().ContinueWith(t =>
                {
                    if (!t.IsFaulted)
                    {
                        ViewModel.HasBeenInitialized = true;
                    }
                    else
                    {
                        Log.Debug(() => $"Initialize failed: {t.Exception}");
                    }
                });
            }


            ViewModel.ViewAppearing();
            // A new lifecycle subscription is made on each appearance; the previous one was
            // disposed in OnDisappearing.
            RegisterMessageToken(MessagingCenter.Subscribe<AppLifeCycleMessage>(LifeCycleConsumer));
            return false;
        }

        /// <inheritdoc />
        protected override void OnDisappearing()
        {
            // Cleared before anything else, so a pending timer from OnAppearing does nothing.
            _isShown = false;
            if (ViewModel is IHandleEvents events)
                events.UnRegisterEvents();


            // Runs only after event handlers are unregistered, so the view model stops reacting
            // before it is unwired and shut down.
            Log.Instrument(log =>
            {
                base.OnDisappearing();
                if (ViewModel != null)
                {
                    if (EventMaps.Registry.TryGetValue(ViewModel.GetType(), out var maps))
                    {
                        foreach (var map in maps)
                        {
                            map.Unwire(ViewModel);
                        }
                    }

                    // ShutDown runs on every disappearance, while Initialize runs only until it
                    // first succeeds.
                    ViewModel.ShutDown();
                }

                // Removes the AppLifeCycleMessage subscription, so a hidden page no longer
                // forwards resume, sleep or start to its view model.
                DisposeAndClearSubscriptions();

            }, method: nameof(OnDisappearing));
        }

        protected virtual TinyMessageSubscriptionToken RegisterMessageToken(TinyMessageSubscriptionToken token)
        {
            // Adding a token already in the set changes nothing; the same token is returned either
            // way, so callers can chain on the result.
            if (_subscriptions.Contains(token)) 
                return token;
            _subscriptions.Add(token);
            return token;
        }

        protected virtual void DisposeAndClearSubscriptions()
        {
            foreach (var subscription in _subscriptions)
            {
                subscription.Dispose();
            }

            // Cleared after disposal so the next appearance starts with an empty set.
            _subscriptions.Clear();
        }

        private void LifeCycleConsumer(AppLifeCycleMessage cycleEventType)
        {
            // Only OnResume, OnSleep and OnStart reach the view model; any other value is ignored.
            switch (cycleEventType.Content)
            {
                case CycleEventType.OnResume:
                    ViewModel.OnResume();
                    break;
                case CycleEventType.OnSleep:
                    ViewModel.OnSleep();
                    break;
                case CycleEventType.OnStart:
                    ViewModel.OnStart();
                    break;
                default:
                    return;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Handle tasks in a smart way
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="fireAndForget">Indicates wether the operation is part of a chain or standalone</param>
        /// <param name="runOnUiThread">Indicates wether this operation should be ran on the Ui thread</param>
        /// <param name="onError">Optional error handler</param>
        /// <returns></returns>
        protected async Task<Status> ExecuteAsync(Task operation, bool fireAndForget = false, bool runOnUiThread = false, Func<Exception, Task<bool>> onError = null)
        {
            // The view model's IsBusy is set true when the operation starts and false when it
            // finishes; failures go to onError and come back as the returned Status.
            return await TaskHelper.Create().FireAndForget(fireAndForget).RunOnUiThread(runOnUiThread).WhenStarting(() => 
                ViewModel.IsBusy = true).WhenFinished(() => 
                ViewModel.IsBusy = false).ExecuteAsync(operation, onError);
        }

        /// <summary>
        ///     Handle tasks in a smart way
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="fireAndForget"></param>
        /// <param name="runOnUiThread"></param>
        /// <param name="onError"></param>
        /// <returns></returns>
        protected async Task<Result<TResult>> ExecuteAsync<TResult>(Task<TResult> operation, bool fireAndForget = false, bool runOnUiThread = false, Func<Exception, Task<bool>> onError = null)
        {
            // Same busy handling as the non-generic overload, but the task's value or failure is
            // returned wrapped in a Result<TResult>.
            return await TaskHelper.Create()
                .FireAndForget(fireAndForget)
                .RunOnUiThread(runOnUiThread)
                .WhenStarting(() => ViewModel.IsBusy = true)
                .WhenFinished(() => ViewModel.IsBusy = false)
                .ExecuteAsync(operation, onError);
        }

        #endregion
    }
}
