/*
 * Runs a checkout popup. The constructor reads the cart type and web checkout data from the shared
 * parameter helper, subscribes to orientation messages, and builds a checkout state for the
 * injected mediator. After that, changes to the mediator's Step and orientation messages re-raise
 * PopupSize so the bound view resizes. PopupSize picks screen fractions by device idiom, mediator
 * step and orientation. Finish unwires the mediator, publishes a redirect message when a return
 * address is present, and navigates up one level. ShutDown removes the orientation subscription
 * taken in the constructor.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using TinyMessenger;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public sealed class ProcessCheckoutViewModel : ViewModelBase
    {
        /// <summary>
        /// Optional messenger; when it is null no orientation subscription is made, and ShutDown's
        /// unsubscribe does nothing.
        /// </summary>
        private readonly ITinyMessengerHub? _hub;

        private ICommand? _closeCommand;

        /// <summary>
        /// Keeps the token from the constructor's subscription so ShutDown can remove it; with no
        /// hub it stays null.
        /// </summary>
        private readonly TinyMessageSubscriptionToken _orientationToken;

        /// <summary>
        /// When IsAustralia is true the prompt leaves out card swiping and only offers a payment
        /// method choice.
        /// </summary>
        public string CardEntryType => IsAustralia ? "Select payment method to continue." : "Swipe card or select payment method to continue.";

        /// <summary>
        /// Created on first read and reused; closing always reports no success to Finish.
        /// </summary>
        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new Command(() =>
        {
            Finish(false);
        }));

        public string ZipWaterMarkText => IsAustralia ? "Postcode" : "Zip Code";

        /// <summary>
        /// The input limit follows the label above it: 4 characters for a postcode, 5 for a zip
        /// code.
        /// </summary>
        public int ZipcodeMaxLength => IsAustralia ? 4 : 5;

        /// <summary>
        /// Phones stretch the popup to fill; other idioms center it.
        /// </summary>
        public LayoutOptions Options => DeviceInfo.Idiom == DeviceIdiom.Phone ? LayoutOptions.FillAndExpand : LayoutOptions.Center;

        public SELROZO.Anywhere.ViewModels.Models.Checkout.IMediator Mediator { get; }

        /// <summary>
        /// Each size is a fraction of the screen in device-independent units, pixels divided by
        /// density. For example, a 1080×2340 px phone at density 2.625 is about 411×891 units, so
        /// the phone portrait Pin step gives 1.0×411 by 0.4×891, about 411×357.
        /// </summary>
        public Size PopupSize
        {
            get
            {
                // Phone layout. Within each step, any orientation that is neither Portrait nor
                // Landscape falls to the last option of that arm. Only the Preview step's portrait
                // height differs by platform: 0.6 on Android and 0.8 elsewhere.
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    return Mediator.Step switch
                    {
                        (int)SELROZO.Anywhere.ViewModels.Models.CheckoutType.Preview => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), (DeviceInfo.Platform == DevicePlatform.Android ? 0.6 : 0.8) * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.8 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.9 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.6 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                        (int)SELROZO.Anywhere.ViewModels.Models.CheckoutType.Pin => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.4 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.8 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.8 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.6 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                        (int)SELROZO.Anywhere.ViewModels.Models.CheckoutType.Postcode => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.9 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.7 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 1.0 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.6 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                        _ => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.6 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.8 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.8 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(1.0 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.6 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                    };
                }
                // Non-phone layout has no Pin arm, so the Pin step uses the default sizes: 0.9×0.4
                // in portrait and 0.6×0.6 in landscape.
                return Mediator.Step switch
                {
                    (int)SELROZO.Anywhere.ViewModels.Models.CheckoutType.Preview => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(0.9 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), (DeviceInfo.Platform == DevicePlatform.Android ? 0.4 : 0.6) * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.6 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.7 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(0.9 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.4 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                    (int)SELROZO.Anywhere.ViewModels.Models.CheckoutType.Postcode => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(0.8 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.7 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.5 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.9 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(0.9 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.4 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                    _ => CurrentDeviceOrientation == DeviceOrientation.Portrait ? new Size(0.9 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.4 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : CurrentDeviceOrientation == DeviceOrientation.Landscape ? new Size(0.6 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.6 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)) : new Size(0.9 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.4 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density)),
                };
            }
        }

        public ProcessCheckoutViewModel(SELROZO.Anywhere.ViewModels.Models.Checkout.IMediator mediator, ITinyMessengerHub? hub)
        {
            // The success results of these lookups are not checked; whatever the out variables
            // hold is passed straight into the checkout state below.
            ParameterHelper.Instance.TryGetParameter<CartType>("CartType", out var cartType);
            ParameterHelper.Instance.TryGetParameter<SELROZO.Anywhere.ViewModels.Models.Checkout.WebCheckout>("WebCheckout", out var webCheckout);

            _hub = hub;
            Mediator = mediator;

            // Subscribed in the constructor and removed in ShutDown; the token is null when no hub
            // was given.
            _orientationToken = _hub?.Subscribe<OrientationChangedMessage>(OnOrientationChanged);

            // Step changes are only forwarded when the mediator is a Core.Notifier; any other
            // mediator never triggers a PopupSize refresh after a step change.
            if (Mediator is Core.Notifier notifier)
            {
                notifier.PropertyChanged += (s, e) =>
                {
                    // Only Step changes matter here, because PopupSize and the step-dependent
                    // bindings read Mediator.Step.
                    if (!e.PropertyName.Equals("Step"))
                    {
                        return;
                    }

                    // Raising Mediator makes bindings into the mediator re-read it, and PopupSize
                    // is recomputed for the new step.
                    RaisePropertyChanged(() => Mediator);
                    RaisePropertyChanged(() => PopupSize);
                };
            }

            // Registration carts start from a new, empty WebTicketList instead of the session's
            // TicketList. The Step handler is attached first, so any Step change raised while
            // Build runs already reaches the view.
            Mediator.Build(new SELROZO.Anywhere.ViewModels.Models.Checkout.CheckoutState(cartType == CartType.REGISTRATION ? new SELROZO.Anywhere.ViewModels.Models.Checkout.WebTicketList() : TicketList)
            {
                CartType = cartType,
                WebCheckout = webCheckout
            });
        }

        /// <summary>
        /// Rotation changes which size branch applies, so PopupSize is re-raised after the base
        /// handling.
        /// </summary>
        protected override void OnOrientationChanged(OrientationChangedMessage obj)
        {
            base.OnOrientationChanged(obj);
            RaisePropertyChanged(() => PopupSize);
        }

        public override async Task ShutDown()
        {
            await base.ShutDown();

            _hub?.Unsubscribe<OrientationChangedMessage>(_orientationToken);
        }

        /// <summary>
        /// The mediator is unwired before navigating so it stops reacting once the popup closes.
        /// The preview's ReturnToSiteUrl takes precedence over the WebCheckout's ReturnToSite, and
        /// a redirect is published only when one of them is non-empty.
        /// </summary>
        public void Finish(bool success)
        {
            Mediator.UnWire();

            var redirect = Mediator.State?.WebCheckout?.CheckoutPreview?.ReturnToSiteUrl ?? Mediator.State?.WebCheckout?.ReturnToSite;
            if (!string.IsNullOrEmpty(redirect))
            {
                Publish(new CheckoutRedirectMessage(this, redirect));
            }

            // Navigation to ".." is started without being awaited, so Finish returns before the
            // page has left.
            _ = NavigateOnMainThreadAsync("..");
        }

        /// <summary>
        /// Logs the failure with the cart type as a property, then closes the checkout. A non-empty
        /// reason is first shown in an alert, and the checkout closes only once that alert is
        /// dismissed.
        /// </summary>
        private void CancelTransaction(CheckoutPreview? preview, string? reason, Exception? ex)
        {
            var redirect = preview?.ReturnToSiteUrl ?? Mediator.State.WebCheckout.ReturnToSite;
            var properties = new Dictionary<string, string>()
            {
                { "Cart Type", Mediator.State.CartType.ToDescription() },
            };

            Log.Error(() => $"{ex?.Message}", ex, properties, nameof(CancelTransaction));

            // With no reason to show, the checkout closes at once without a dialog.
            if (string.IsNullOrEmpty(reason))
            {
                Finish(false);
                return;
            }

            DialogService.Alert(reason, () =>
            {
                Finish(false);
                return Task.CompletedTask;
            }, "Error", "OK");
        }
    }
}
