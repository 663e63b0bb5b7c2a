/*
 * Shell item that runs a view model through appearing and disappearing in the same way as
 * CustomShellContent. It receives the message hub and IoC provider through its constructor instead
 * of resolving them from the container. Appearing binds a resolved view model if none is set,
 * wires the registered event maps, initializes the view model and subscribes to life-cycle
 * messages. Disappearing reverses those steps.
 */
using System;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Messaging;
using SELROZO.Anywhere.Core.Messaging.Messages;
using SELROZO.Anywhere.Core.ViewModels;
using TinyIoC;
using Xamarin.Forms;
using ITinyMessengerHub = TinyMessenger.ITinyMessengerHub;
using TinyMessageSubscriptionToken = TinyMessenger.TinyMessageSubscriptionToken;

// ReSharper disable PossibleNullReferenceException

namespace SELROZO.Anywhere.Core.Views
{
    public class CustomShellItem : ShellItem
    {
        private TinyMessageSubscriptionToken _token;
        private readonly IIoCProvider _ioCProvider;

        /// <summary>
        /// Both dependencies are stored as given and used later without null checks, so callers
        /// must pass non-null instances.
        /// </summary>
        public CustomShellItem(ITinyMessengerHub tinyMessengerHub, IIoCProvider ioCProvider)
        {
            MessagingCenter = tinyMessengerHub;
            _ioCProvider = ioCProvider;
        }
        
        public INavigationViewModel ViewModel { get; set; }

        protected ITinyMessengerHub MessagingCenter { get; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            if (BindingContext == null)
            {
                var viewModel = _ioCProvider.ResolveViewModel(GetType());
                BindingContext = viewModel;
            }

            // Event maps are keyed by the context's runtime type. Each map is wired to this
            // context here, and the same maps are unwired on disappearing.
            if (EventMaps.Registry.TryGetValue(BindingContext.GetType(), out var eventMaps))
            {
                foreach (var eventMap in eventMaps)
                {
                    eventMap.Wire(BindingContext);
                }
            }

            if (BindingContext is INavigationViewModel viewModel1)
            {
                ViewModel = viewModel1;
                viewModel1.Initialize();
                _token = MessagingCenter.Subscribe<AppLifeCycleMessage>(LifeCycleConsumer);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            var viewModel = BindingContext as BaseViewModel;
            if (viewModel != null && EventMaps.Registry.TryGetValue(viewModel.GetType(), out var eventMaps))
            {
                foreach (var eventMap in eventMaps)
                {
                    eventMap.Unwire(viewModel);
                }
            }

            // Unsubscribes with the token stored by the last OnAppearing, after ShutDown has run.
            if (viewModel is INavigationViewModel viewModel1)
            {
                ViewModel = viewModel1;
                viewModel1.ShutDown();
                MessagingCenter.Unsubscribe<AppLifeCycleMessage>(_token);
            }
        }

        private void LifeCycleConsumer(AppLifeCycleMessage cycleEventType)
        {
            // Dispatches to the view model captured on appearing. Message kinds other than the
            // three listed have no effect.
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
            }
        }
    }
}
