/*
 * Shared base view model for the app's pages. It resolves a fixed set of services once from the
 * TinyIoC container into static fields, so every derived view model uses the same session,
 * settings, persister and ticket list. On top of these it provides app bar setup, a ticket list
 * with promo-code repricing, shift prompts, and dirty-state tracking that hashes a JSON
 * serialization of the view model. It also runs the password, remember-me and single sign-on login
 * flows. List changes spread by publishing TicketListUpdateMessage, which each instance handles in
 * OnTicketListUpdate once Initialize has subscribed it. Login first runs HandleSessionAndSettings
 * to fill AppSession from persisted values, then HandleLoginResponse to persist remember-me data
 * and navigate.
 */
using AutoMapper;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Messaging.Messages;
using SELROZO.Anywhere.Core.ViewModels;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CALNOREN.JsonService.Client;
using Xamarin.Forms;
using TinyIoC;
using System.Security.Cryptography;
using System.Text;
using SELROZO.Anywhere.Common.Extensions;
using Xamarin.Essentials;
using SELROZO.Anywhere.ViewModels.DirtyMonitoring;
using SELROZO.Anywhere.Service.Helpers;
using Newtonsoft.Json;
using SELROZO.Anywhere.ViewModels.Models;
using Microsoft.AppCenter.Crashes;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Derived view models inherit two kinds of state: the static service fields, shared by every
    /// instance, and the per-instance UI state declared after the static constructor.
    /// </summary>
    public class ViewModelBase : NavigationViewModel
    {
        private static readonly IMapper _mapper;
        private static readonly IPersist _persister;
        private static readonly ITicketList<TicketListItem> _ticketList;
        private static readonly IAppSession _appSession;
        private static readonly IApplicationSettings _applicationSettings;
        private static readonly IDialogService _dialogService;
        private static readonly IDeviceOrientation _deviceOrientation;
        private static readonly IScannerService _scannerService;
        private static readonly IPlatformInfo _IPlatformInfo;
        private static readonly IAuthenticationService _authenticationService;
        private static readonly IBasketService<ITicketList<TicketListItem>> _basketService;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so every
        /// service here must already be registered in TinyIoCContainer.Current by then. If any
        /// Resolve call throws, the exception surfaces as a type initialization error for the
        /// class. The four services declared further down are also assigned here, because static
        /// readonly fields can only be set in the static constructor or their initializer.
        /// </summary>
        static ViewModelBase()
        {
            _mapper = TinyIoCContainer.Current.Resolve<IMapper>();
            _persister = TinyIoCContainer.Current.Resolve<IPersist>();
            _ticketList = TinyIoCContainer.Current.Resolve<ITicketList<TicketListItem>>();
            _appSession = TinyIoCContainer.Current.Resolve<IAppSession>();
            _applicationSettings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
            _dialogService = TinyIoCContainer.Current.Resolve<IDialogService>();
            _deviceOrientation = TinyIoCContainer.Current.Resolve<IDeviceOrientation>();
            _scannerService = TinyIoCContainer.Current.Resolve<IScannerService>();
            _IPlatformInfo = TinyIoCContainer.Current.Resolve<IPlatformInfo>();
            _authenticationService = TinyIoCContainer.Current.Resolve<IAuthenticationService>();
            _basketService = TinyIoCContainer.Current.Resolve<IBasketService<ITicketList<TicketListItem>>>();
            _districtService = TinyIoCContainer.Current.Resolve<IDistrictService>();
            _featureFlagService = TinyIoCContainer.Current.Resolve<IFeatureFlagService>();
            _iocProvider = TinyIoCContainer.Current.Resolve<IIoCProvider>();
            _storeService = TinyIoCContainer.Current.Resolve<IStoreService>();
        }
        private bool _isLoading;
        private bool _hasSafeArea = true;
        private bool _rememberMe;
        private ObservableCollection<IAppBarButtonOption> _rightBarButtons = new ObservableCollection<IAppBarButtonOption>();
        private ObservableCollection<IAppBarButtonOption> _leftBarButtons = new ObservableCollection<IAppBarButtonOption>();
        private bool _appBarLogoVisible;
        private string _appBarTitle;
        private string _appBarLogo;
        /// <summary>
        /// Default font for the app bar title icon; SetDefaultAppBarOptions switches it for the IPC
        /// main page.
        /// </summary>
        private string _appBarTitleIconFont = "CALNORENMobile";
        private string _districtText;
        private bool _districtVectorVisible;
        private bool _isMultiPaymentEnabled;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool SsoEnabled { get; set; }

        private string _username = string.Empty;

        /// <summary>
        /// Holds Username across the web authenticator call in NavigateToPath.
        /// </summary>
        private string _cacheUsername;

        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        public bool RememberMe
        {
            get => _rememberMe;
            set => SetProperty(ref _rememberMe, value);
        }

        public int MaxPhoneNumberLength => IsAustralia ? 12 : 14;

        /// <summary>
        /// Key under which SSO user settings are persisted by HandleIdp, HandleTokenLogin and
        /// ClearSso. The username is lower-cased before encoding, so case variants share one key:
        /// "Ab" and "AB" both become "ab", bytes 0x61 0x62, giving "YWI=".
        /// </summary>
        internal string SsoUserKey => Convert.ToBase64String(Encoding.ASCII.GetBytes(Username?.ToLower() ?? ""));
        public IdentityProvider SelectedIdentityProvider { get; set; }

        private ObservableCollection<IdentityProvider> _identityProviders;
        public ObservableCollection<IdentityProvider> IdentityProviders
        {
            get => _identityProviders;
            set
            {
                _identityProviders = value;
                RaisePropertyChanged(() => IdentityProviders);
            }
        }

        /// <summary>
        /// Set by NavigateToIdp to the provider used for the browser sign-in.
        /// </summary>
        private IdentityProvider _identityProvider;
        private static readonly IDistrictService _districtService;
        private static readonly IFeatureFlagService _featureFlagService;
        private static readonly IIoCProvider _iocProvider;
        private static readonly IStoreService _storeService;
        /// <summary>
        /// Every instance starts with the same static list resolved in the static constructor, so
        /// items added on one page are visible on all others unless a derived class assigns a
        /// different list.
        /// </summary>
        public ITicketList<TicketListItem> TicketList { get; set; } = _ticketList;
        /// <summary>
        /// One slot per instance; CheckoutCommand uses it to drop repeat taps while a checkout
        /// navigation is in progress.
        /// </summary>
        private readonly SemaphoreSlim _checkoutSemaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Falls back to Portrait when no orientation service was resolved. Each new view model
        /// also hands the mapper to TransactionLogHelper together with the shared ticket list.
        /// </summary>
        public ViewModelBase()
        {
            CurrentDeviceOrientation = _deviceOrientation?.GetOrientation() ?? DeviceOrientation.Portrait;
            TransactionLogHelper.SetMapper(TicketList, _mapper);
        }

        protected IPlatformInfo PlatformInfo => _IPlatformInfo;

        /// <summary>
        /// Tablets never show the inline list. On other devices it shows only when the user's
        /// EnableTicketList setting is on and the list is not empty; a null list or null settings
        /// count as empty or disabled. The property has no backing field, so callers raise its
        /// change notification after editing the list.
        /// </summary>
        public virtual bool ShowTicketList
        {
            get
            {
                if (Device.Idiom == TargetIdiom.Tablet)
                    return false;

                var ticketListCountIsGreaterThanZero = (TicketList?.Count ?? 0) > 0;
                var ticketListIsEnabled = AppSession?.UserSettings?.EnableTicketList == true;
                return ticketListIsEnabled && ticketListCountIsGreaterThanZero;
            }
        }

        public bool HasSafeArea
        {
            get => _hasSafeArea;
            set => SetProperty(ref _hasSafeArea, value);
        }

        public bool ShowDemoMode
        {
            get => _applicationSettings.Environment == ApplicationEnvironment.Demo;
        }

        private string _mainBusyText;

        /// <summary>
        /// When no text is set, the getter stores "Loading..." through the setter, so that first
        /// read also raises a change notification. Setting the text to null or empty makes the next
        /// read restore the default.
        /// </summary>
        public string MainBusyText
        {
            get
            {
                if (string.IsNullOrEmpty(_mainBusyText))
                    MainBusyText = _mainBusyText = "Loading...";
                return _mainBusyText;
            }
            set => SetProperty(ref _mainBusyText, value);
        }

        private ObservableCollection<TicketListItem> _checkoutTicketList;

        public ObservableCollection<TicketListItem> CheckoutTicketList
        {
            get => _checkoutTicketList;
            set => SetProperty(ref _checkoutTicketList, value);
        }

        /// <summary>
        /// Instance accessors over the static services, so every view model reaches the same
        /// objects.
        /// </summary>
        public IAppSession AppSession => _appSession;
        protected IDialogService DialogService => _dialogService;
        protected IMapper Mapper => _mapper;
        protected IApplicationSettings ApplicationSettings => _applicationSettings;
        protected IAuthenticationService AuthenticationService => _authenticationService;
        protected IPersist Persister => _persister;
        protected IBasketService<ITicketList<TicketListItem>> BasketService => _basketService;
        public IScannerService ScannerService => _scannerService;

        private DeviceOrientation _currentDeviceOrientation;

        public DeviceOrientation CurrentDeviceOrientation
        {
            get => _currentDeviceOrientation;
            set => SetProperty(ref _currentDeviceOrientation, value);
        }

        private IAsyncCommand _backCommand;

        /// <summary>
        /// Created lazily on first access and reused after that; NavigateBack also resets the
        /// shared edit click counter.
        /// </summary>
        public virtual IAsyncCommand BackCommand => _backCommand ??
                     (_backCommand = new AsyncCommand(async () => await NavigateBack()));

        public ObservableCollection<IAppBarButtonOption> RightBarButtons
        {
            get => _rightBarButtons;
            set => SetProperty(ref _rightBarButtons, value);
        }

        public ObservableCollection<IAppBarButtonOption> LeftBarButtons
        {
            get => _leftBarButtons;
            set => SetProperty(ref _leftBarButtons, value);
        }

        public bool AppBarLogoVisible
        {
            get => _appBarLogoVisible;
            set => SetProperty(ref _appBarLogoVisible, value);
        }

        public string AppBarTitle
        {
            get => _appBarTitle;
            set => SetProperty(ref _appBarTitle, value);
        }

        public string AppBarLogo
        {
            get => _appBarLogo;
            set => SetProperty(ref _appBarLogo, value);
        }

        public string AppBarTitleIconFont
        {
            get => _appBarTitleIconFont;
            set => SetProperty(ref _appBarTitleIconFont, value);
        }

        public string DistrictText
        {
            get => _districtText;
            set => SetProperty(ref _districtText, value);
        }

        public bool DistrictVectorVisible
        {
            get => _districtVectorVisible;
            set => SetProperty(ref _districtVectorVisible, value);
        }

        public bool IsAustralia => ApplicationSettings.Country == ApplicationCountry.Australia;

        private IAsyncCommand<string> _bottomCommand;

        /// <summary>
        /// Maps the parameter string sent by the menu to a Shell route or a disclaimer; an unknown
        /// string does nothing.
        /// </summary>
        public IAsyncCommand<string> BottomCommand => _bottomCommand ??
                    (_bottomCommand = new AsyncCommand<string>(async s =>
                    {
                        switch (s)
                        {
                            case "TransactionHistory":
                                await Shell.Current.GoToAsync("TransactionHistory");
                                break;
                            case "Settings":
                                await Shell.Current.GoToAsync("Settings");
                                break;
                            case "EndOfDay":
                                await Shell.Current.GoToAsync("CloseDaySessionReport");
                                break;
                            case "Privacy":
                                await InvokeShowDisclaimer(DisclaimerType.Privacy);
                                break;
                            case "Terms":
                                // Invoke Disclaimer
                                 await InvokeShowDisclaimer(DisclaimerType.Terms);
                                break;
                            case "LogOut":
                                // With shift mode on and a shift still open, logging out is
                                // blocked. The user can only go to the close-day report or cancel,
                                // and the command returns either way without logging out. Without
                                // an open shift it falls through to LogoutLogic, which is async
                                // void and is not awaited here.
                                if (AppSession.ShiftModeEnabled)
                                {
                                    if (AppSession.CurrentShift != null)
                                    {
                                        if (await DialogService.ConfirmAsync("Please end your current shift before logging out.", "Warning", "End Shift", "Cancel"))
                                            await Shell.Current.GoToAsync("CloseDaySessionReport");

                                        return;
                                    }
                                }

                                LogoutLogic();
                                break;
                        }
                    }));

        /// <summary>
        /// Asks for confirmation, closes the side drawer, then runs the logout through the
        /// AsyncBuilder so the "Logging Out..." busy text is shown. LogoutMessage is published in
        /// the Then step, which is chained after the Do step that clears the list and logs out.
        /// </summary>
        public async void LogoutLogic()
        {
            if (await DialogService.ConfirmAsync("Are you sure you want to log out?", "Warning", "Yes", "No"))
            {
                SideDrawerOpen = false;
                await DoWorkAsync()
                    .Do(ClearTicketListAndLogout)
                    .Then(() =>
                    {
                        this.Publish(new LogoutMessage(this));
                    })
                    .SetLoadingMessage("Logging Out...")
                    .Execute();
            }
        }

        /// <summary>
        /// Clearing the shared list is posted to the UI thread because views are bound to it; the
        /// authentication logout itself is called directly afterwards.
        /// </summary>
        public void ClearTicketListAndLogout()
        {
            RunOnUiThread(() =>
            {
                TicketList.ClearItems();
            });

            AuthenticationService.Logout();
        }


        private IAsyncCommand<TicketListItem> _removeTicketItemCommand;

        /// <summary>
        /// Removes one item, first asking for confirmation when EnableTicketListWarning is on.
        /// After the builder finishes it publishes TicketListUpdateMessage, so every subscribed
        /// view model refreshes its cart badge and CheckoutTicketList.
        /// </summary>
        public virtual IAsyncCommand<TicketListItem> RemoveTicketItemCommand => _removeTicketItemCommand ??
            (_removeTicketItemCommand = new AsyncCommand<TicketListItem>(async (ticketListItem) =>
            {
                if (AppSession.UserSettings.EnableTicketListWarning)
                {
                    if (!await DialogService.ConfirmAsync("Are you sure you want to remove this item?", "Warning", "Yes", "No"))
                        return;
                }

                await DoWorkAsync()
                    .Do(() =>
                    {
                        RunOnUiThread(async () =>
                        {
                            
                            TicketList?.Remove(ticketListItem);

                            // A remaining promo code is revalidated against the smaller list,
                            // which can change prices. If the list can no longer take a promo
                            // code, the code, the entry text and the error text are all cleared
                            // together.
                            if (!string.IsNullOrEmpty(TicketList?.PromoCode))
                            {
                                await UpdateTicketListPreview(TicketList.PromoCode);
                            }
                            if (TicketList?.CanApplyPromoCode != true)
                            {
                                TicketList.PromoCode=PromoCodeText = PromoCodeErrorText=string.Empty;
                            }

                            // Student invoice views are told about the change; this publish is not
                            // awaited.
                            this.PublishAsync(new StudentInvoiceUpdateMessage(this));

                            RaisePropertyChanged(() => ShowTicketList);
                            RaisePropertyChanged(() => IsTicketListValid);

                        });
                    })
                    .Execute();
                await this.PublishAsync(new TicketListUpdateMessage(this));
            }));

        private IAsyncCommand<TicketListItem> _editItemCommand;
        /// <summary>
        /// Static, so it is shared by every view model. Only the first EditItemCommand execution
        /// after the last NavigateBack opens the editor; later taps are ignored until NavigateBack
        /// sets the count back to zero.
        /// </summary>
        private static int editItemClickCount = 0;
        public virtual IAsyncCommand<TicketListItem> EditItemCommand => _editItemCommand ??
                                                                       (_editItemCommand = new AsyncCommand<TicketListItem>(async (ticketListItem) =>
                                                                       {
                                                                           editItemClickCount++;
                                                                           if (editItemClickCount.Equals(1))
                                                                           {
                                                                               await InvokeHandleEditItem(ticketListItem);
                                                                           }

                                                                       }));

        /// <summary>
        /// Stores the disclaimer type with the return route ".." under the key "disclaimer". The
        /// modal route names that same key in its query, so the modal can read the pair back.
        /// </summary>
        protected async Task InvokeShowDisclaimer(DisclaimerType disclaimerType)
        {
            NavContext.Push("disclaimer", new Tuple<DisclaimerType, string>(disclaimerType, ".."));
            await Shell.Current.GoToAsync("DisclaimerModal?key=disclaimer");
        }



        /// <summary>
        /// The bool is formatted into the query string: true gives "CloseDaySession?redirect=True".
        /// </summary>
        protected async Task InvokeHandleCloseDaySession(bool isRedirectToCheckout)
        {
            await Shell.Current.GoToAsync($"CloseDaySession?redirect={isRedirectToCheckout}");
        }

        /// <summary>
        /// Chooses the edit page from the item's runtime type. For a ProductTicketListItem with Key
        /// "K1" the route becomes "EditProduct?key=K1". The item itself is pushed onto NavContext
        /// first, so it is in place when that page loads.
        /// </summary>
        protected async Task InvokeHandleEditItem(TicketListItem ticketListItem)
        {
            NavContext.Push(ticketListItem);

            var route = "{0}?key=" + ticketListItem.Key;

            switch (ticketListItem)
            {
                case InvoiceTicketListItem _:
                    route = string.Format(route, "EditInvoice");
                    break;
                case ProductTicketListItem _:
                    route = string.Format(route, "EditProduct");
                    break;
                case MealPaymentTicketListItem _:
                    route = string.Format(route, "EditMealPayment");
                    break;
            }

            await Shell.Current.GoToAsync(route);
        }

        /// <summary>
        /// Resets the shared edit counter before going back one level, which lets EditItemCommand
        /// open an editor again.
        /// </summary>
        protected async Task NavigateBack()
        {
            editItemClickCount = 0;
            await NavigateOnMainThreadAsync("..");
        }


        /// <summary>
        /// Each DoWorkAsync call returns a fresh builder bound to this view model and the dialog
        /// service. These two overloads are virtual, so the overloads that take a delegate also go
        /// through any override.
        /// </summary>
        protected virtual AsyncBuilder<T> DoWorkAsync<T>()
        {
            return new AsyncBuilder<T>(this, DialogService);
        }

        protected virtual AsyncBuilder DoWorkAsync()
        {
            return new AsyncBuilder(this, DialogService);
        }

        protected AsyncBuilder<T> DoWorkAsync<T>(Func<T> doFunc)
        {
            return DoWorkAsync<T>().Do(doFunc);
        }

        protected AsyncBuilder DoWorkAsync(Action doAction)
        {
            return DoWorkAsync().Do(doAction);
        }

        /// <summary>
        /// Runs task directly unless dirty monitoring is on and the current hash differs from
        /// CleanHash; in that case it runs only if the user confirms losing the changes. Reading
        /// IsDirty serializes and hashes the whole view model each time.
        /// </summary>
        protected async Task CheckDirty(Func<Task> task)
        {
            if (IsDirtyMonitoring && IsDirty)
            {
                if (await DialogService.ConfirmAsync("You have un-saved changes.  If you continue you will lose your changes.  Are you sure?", "Warning", "Yes", "No"))
                    await task();
            }
            else
            {
                await task();
            }
        }

        /// <summary>
        /// Subscribes the four message handlers this class relies on. Derived classes that override
        /// Initialize must call the base so ticket list, shift and location updates reach them.
        /// PersistHelper.Persister is a static assignment that every view model repeats.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            Subscribe<OrientationChangedMessage>(OnOrientationChanged);
            Subscribe<TicketListUpdateMessage>(OnTicketListUpdate);
            Subscribe<ShiftActiveMessage>(ProcessShiftActiveMessage);
            Subscribe<LocationPopupMessage>(LocationPopupSetup);

            PersistHelper.Persister = Persister;
            // Writes the field directly, which bypasses the null guard in SelectedPOSLocation and
            // raises no change notification, so a null location from settings is kept as is.
            _selectedPOSLocation = AppSession.UserSettings?.POSLocation;
        }

        public override async Task ViewAppearing()
        {
            // ScannerRegistered is attached on each appearance and detached in ShutDown. Without
            // the detach, every appearance would add one more handler and RegisterEvents would run
            // once per handler.
            ScannerService.ScannerRegistered += OnScannerRegistered;
            await base.ViewAppearing();
        }
        
        public override async Task ShutDown()
        {
            ScannerService.ScannerRegistered -= OnScannerRegistered;
            await base.ShutDown();
        }

        /// <summary>
        /// Safe-area padding is applied only in portrait; any other orientation turns it off.
        /// </summary>
        protected virtual void OnOrientationChanged(OrientationChangedMessage obj)
        {
            HasSafeArea = obj.Orientation == DeviceOrientation.Portrait;
            CurrentDeviceOrientation = obj.Orientation;
        }

        /// <summary>
        /// Handles TicketListUpdateMessage for every subscribed view model. It updates the badge
        /// count if this page shows a cart button, drops the promo code once the list is empty, and
        /// replaces CheckoutTicketList with a new copy of the list. Edits made to the list
        /// afterwards do not appear in that copy until the next message.
        /// </summary>
        protected internal virtual void OnTicketListUpdate(TicketListUpdateMessage obj)
        {
            var cart = RightBarButtons?.FirstOrDefault(x => x is AppBarCartOption) as AppBarCartOption;
            if (cart != null)
                cart.BadgeCount = TicketList?.Count ?? 0;
            if(TicketList?.Count==0)
                TicketList.PromoCode = string.Empty;
            CheckoutTicketList = new ObservableCollection<TicketListItem>(TicketList);
            RaisePropertyChanged(() => CheckoutTicketList);
            RaisePropertyChanged(() => ShowTicketList);
        }

        /// <summary>
        /// True only for a non-empty list whose product items all have IsValidQuantity. Non-product
        /// items are not checked, so a list holding only invoices or meal payments is valid,
        /// because All over no items returns true.
        /// </summary>
        public bool IsTicketListValid
        {
            get
            {
                return (TicketList?.Count > 0 && TicketList?.Where(tli => tli is ProductTicketListItem)?.All(x => x.IsValidQuantity) == true);
            }
        }

        /// <summary>
        /// Has no logic of its own; it only makes bindings re-read IsTicketListValid after
        /// quantities change.
        /// </summary>
        public void ValidateTicketList()
        {
            RaisePropertyChanged(() => IsTicketListValid);
        }

        /// <summary>
        /// Picks the left button from this instance's runtime type. The four top-level pages get a
        /// drawer button that opens the Shell flyout, and every other page gets a back button wired
        /// to NavigateBack. Right options are set inside each case; left options and the title are
        /// then applied through AppBarHelper.
        /// </summary>
        protected void SetDefaultAppBarOptions()
        {
            var backButtonOption = new AppBarButtonOption { ButtonEnabled = true, ButtonVisible = true };

            switch (this)
            {
                case ProductsViewModel _:
                    backButtonOption = new AppBarDrawerOption()
                    {
                        ButtonCommand = new SyncCommand(() => { Shell.Current.FlyoutIsPresented = true; }),
                        ButtonText = "\uF0C9",
                        TextColor = Color.White
                    };

                    AppBarLogo = "\uE901";
                    AppBarHelper.SetRightOptions(this);
                    break;
                case InvoiceMainViewModel _:
                    backButtonOption = new AppBarDrawerOption()
                    {
                        ButtonCommand = new SyncCommand(() => { Shell.Current.FlyoutIsPresented = true; }),
                        ButtonText = "\uF0C9",
                        TextColor = Color.White
                    };
                    AppBarLogo = "\uE902";
                    AppBarHelper.SetRightOptions(this);
                    break;
                case MealPaymentViewModel _:
                    backButtonOption = new AppBarDrawerOption()
                    {
                        ButtonCommand = new SyncCommand(() => { Shell.Current.FlyoutIsPresented = true; }),
                        ButtonText = "\uF0C9",
                        TextColor = Color.White
                    };

                    AppBarLogo = "\uE900";
                    AppBarTitle = "Meal Payments";
                    AppBarHelper.SetRightOptions(this);
                    break;
                case IPCMainViewModel _:
                    backButtonOption = new AppBarDrawerOption()
                    {
                        ButtonCommand = new SyncCommand(() => { Shell.Current.FlyoutIsPresented = true; }),
                        ButtonText = "\uF0C9",
                        TextColor = Color.White
                    };

                    // The district label is copied from DistrictText at this moment, so
                    // DistrictText must already be set. Later changes to it do not update this
                    // button.
                    AppBarHelper.SetRightOptions(this, false, new AppBarButtonOption()
                    {
                        ButtonText = DistrictText,
                        TextColor = Color.White,
                        ButtonEnabled = true,
                        ButtonVisible = true
                    });

                    AppBarLogo = "\uF145";
                    AppBarTitleIconFont = "FontAwesomeLight";
                    AppBarTitle = "Tickets Box Office";
                    break;

                default:
                    backButtonOption.ButtonText = "\uF053";
                    backButtonOption.ButtonCommand = new AsyncCommand(async () => await NavigateBack());
                    backButtonOption.TextColor = Color.White;
                    AppBarHelper.SetRightOptions(this);
                    break;
            }

            AppBarHelper.SetLeftOptions(this
                , backButtonOption);
            AppBarHelper.SetTitleOptions(this);
        }

        /// <summary>
        /// Requests the permission only when it is not already granted. If the result is still
        /// neither granted nor Unknown, the user is offered the app settings page. Location
        /// permission gets its own wording, while other permissions put the permission object's
        /// ToString into the text. The final status is returned in every case, so callers must
        /// check it.
        /// </summary>
        protected async Task<PermissionStatus> CheckPermissionAsync<TPermission>(TPermission permission) where TPermission : Permissions.BasePermission, new()
        {
            var permStatus = await Permissions.CheckStatusAsync<TPermission>();

            if (permStatus != PermissionStatus.Granted)
            {
                permStatus = await Permissions.RequestAsync<TPermission>();

                if (permStatus != PermissionStatus.Granted && permStatus != PermissionStatus.Unknown)
                {
                    string message, title;
                    if (permission is Permissions.LocationWhenInUse)
                    {
                        title = "Location Permission Required";
                        message = "Location permission is required to improve the accuracy of the connection to the C2X card reader.";
                    }
                    else
                    {
                        title = $"{permission} Denied";
                        message = $"Cannot continue, please allow the application {permission} access.";
                    }

                    if (await DialogService.ConfirmAsync(message, title, "Open Settings", "Cancel"))
                        AppInfo.ShowSettingsUI();
                }
            }

            return permStatus;
        }

        /// <summary>
        /// Unlike UpdateTicketListItem, the UI-thread work here is awaited, so the add and any
        /// promo repricing have finished before TicketListUpdateMessage goes out.
        /// </summary>
        public async Task AddItemToTicketList(TicketListItem ticketListItem)
        {
            await RunOnUiThreadAsync(async () =>
            {
                TicketList?.Add(ticketListItem);
                if (!string.IsNullOrEmpty(TicketList?.PromoCode))
                {
                    await UpdateTicketListPreview(TicketList.PromoCode);
                }
            });
            await this.PublishAsync(new TicketListUpdateMessage(this));
        }

        /// <summary>
        /// UpdateTicketListPreview calls this once for each repriced item, so each of those items
        /// also publishes its own TicketListUpdateMessage.
        /// </summary>
        public async Task UpdateTicketListItem(TicketListItem ticketListItem)
        {
            await DoWorkAsync()
                .Do(() =>
                {
                    RunOnUiThread(() =>
                    {
                        TicketList.Update(ticketListItem);
                    });
                })
                .Execute();

            await this.PublishAsync(new TicketListUpdateMessage(this));
        }

        public bool IsMultiPaymentEnabled
        {
            get => _isMultiPaymentEnabled;
            set => SetProperty(ref _isMultiPaymentEnabled, value);
        }

        /// <summary>
        /// Any null along the chain makes the lifted comparison false, so missing settings read as
        /// a single tab.
        /// </summary>
        public bool HasMultipleTabs => AppSession?.UserSettings?.EnabledNavigationMenuItems?.Count() > 1;

        internal ICommand _checkoutCommand;

        /// <summary>
        /// Taps made while the semaphore is held see CurrentCount zero and are dropped rather than
        /// queued. With shift mode on and no active shift, the user is sent to start a shift with
        /// redirect=true and the cart is left as is. Otherwise the cart type is stored as a
        /// parameter before ProcessCheckout opens. The finally block releases the slot on every
        /// path, including the early return.
        /// </summary>
        public virtual ICommand CheckoutCommand => _checkoutCommand ??
                                                   (_checkoutCommand = new AsyncCommand(async () =>
                                                       {
                                                           //Prevent Spam Execution
                                                           if (_checkoutSemaphoreSlim.CurrentCount > 0)
                                                           {
                                                               await _checkoutSemaphoreSlim.WaitAsync();
                                                               try
                                                               {
                                                                   if (AppSession.ShiftModeEnabled && !AppSession.UserSettings.ShiftActive)
                                                                   {
                                                                       if (await DialogService.ConfirmAsync("No active shift has been detected. Please start a shift now. You will not lose your cart below.", "Warning", "Start Shift", "Cancel"))
                                                                           await NavigateOnMainThreadAsync("CloseDaySession?redirect=true");
                                                                       return;
                                                                   }

                                                                   ParameterHelper.Instance.SetParameter("CartType", CartType.Basket);
                                                                   await NavigateOnMainThreadAsync("ProcessCheckout");
                                                               }
                                                               finally
                                                               {
                                                                   _checkoutSemaphoreSlim.Release();
                                                               }
                                                           }
                                                       }));

        public SyncCommand<bool> UpdateShiftButtons { get; set; }

        public ICommand UpdateShiftImage { get; set; }

        private string _shiftButtonText;

        public string ShiftButtonText
        {
            get => _shiftButtonText;
            set => SetProperty(ref _shiftButtonText, value);
        }

        private bool _shiftModeEnabled = false;

        /// <summary>
        /// The message is published on every set, even when the value is unchanged, because the
        /// SetProperty result is not checked.
        /// </summary>
        public bool ShiftModeEnabled
        {
            get => _shiftModeEnabled;
            set
            {
                SetProperty(ref _shiftModeEnabled, value);
                this.Publish(new ShiftModeEnabledMessage(this, value));
            }
        }

        private bool _showAllStudentsInInvoice = false;

        /// <summary>
        /// Same pattern as ShiftModeEnabled: every set publishes InvoiceShowAllStudentMessage.
        /// </summary>
        public bool ShowAllStudentsInInvoice
        {
            get => _showAllStudentsInInvoice;
            set
            {
                SetProperty(ref _showAllStudentsInInvoice, value);
                this.Publish(new InvoiceShowAllStudentMessage(this, value));
            }
        }

        /// <summary>
        /// Has no change notification; it reflects AppSession.ShiftModeEnabled whenever bindings
        /// read it.
        /// </summary>
        public bool HideShiftButtons
        {
            get => AppSession.ShiftModeEnabled;
        }

        /// <summary>
        /// Copies the shift state into user settings when they exist, then rebuilds the shift
        /// button command and text from it.
        /// </summary>
        private void ProcessShiftActiveMessage(ShiftActiveMessage message)
        {
            if (AppSession.UserSettings != null)
                AppSession.UserSettings.ShiftActive = message.ShiftActive;

            InitShiftButtons();
        }

        /// <summary>
        /// Replaces UpdateShiftButtons on each call with a command that only sets ShiftButtonText,
        /// then applies the current ShiftActive value.
        /// </summary>
        public void InitShiftButtons()
        {
            UpdateShiftButtons = new SyncCommand<bool>((Active) =>
            {
                if (Active)
                {
                    ShiftButtonText = "End Shift";
                }
                else
                {
                    ShiftButtonText = "Start Shift";
                }
            });

            ShiftButtonsExecute(AppSession.UserSettings.ShiftActive);
        }

        /// <summary>
        /// The text changes only in shift mode. "End Shift" needs both the ShiftActive argument and
        /// a CurrentShift. For example, ShiftActive true with no CurrentShift gives "Start Shift".
        /// </summary>
        public void ShiftButtonsExecute(bool ShiftActive)
        {
            var pendingShift = AppSession.CurrentShift;
            if (AppSession.ShiftModeEnabled && UpdateShiftButtons != null && UpdateShiftButtons.CanExecute(null))
                RunOnUiThread(() => UpdateShiftButtons.Execute(ShiftActive && pendingShift != null));
        }

        /// <summary>
        /// Publishes the current shift state. This class's own ProcessShiftActiveMessage
        /// subscription receives it too and refreshes the buttons.
        /// </summary>
        public async void ShiftPopupOnLogin(bool IsLoggedin = false)
        {
            this.Publish(new ShiftActiveMessage(this, AppSession.UserSettings.ShiftActive, IsLoggedin));
        }

        public void EnableFlyout(bool enabled = true)
        {
            this.Publish(new FlyoutMessage(this, enabled));
        }

        /// <summary>
        /// This method lazy loads the SyncCommand.
        /// </summary>
        /// <param name="parameter">The command to lazy load.</param>
        /// <param name="action">The action to call when the command is executed.</param>
        public SyncCommand<TParameter> CreateCommand<TParameter>(ref SyncCommand<TParameter> parameter, Action<TParameter> action) where TParameter : new()
        {
            return parameter ?? (parameter = new SyncCommand<TParameter>(action));
        }

        /// <summary>
        /// Same lazy pattern without a parameter. The field passed by ref is assigned on the first
        /// call and returned as is afterwards, so any later action argument is ignored.
        /// </summary>
        public SyncCommand CreateCommand(ref SyncCommand parameter, Action action)
        {
            return parameter ?? (parameter = new SyncCommand(action));
        }


        /// <summary>
        /// This method lazy loads the IAsyncCommand.
        /// </summary>
        /// <param name="parameter">The command to lazy load.</param>
        /// <param name="action">The action to call when the command is executed.</param>
        public AsyncCommand<TParameter> CreateAsyncCommand<TParameter>(ref AsyncCommand<TParameter> parameter, Func<TParameter, Task> action) where TParameter : new()
        {
            return parameter ?? (parameter = new AsyncCommand<TParameter>(action));
        }

        public AsyncCommand CreateAsyncCommand(ref AsyncCommand parameter, Func<Task> action)
        {
            return parameter ?? (parameter = new AsyncCommand(action));
        }

        private AsyncCommand _shiftActionCommand;
        public IAsyncCommand ShiftActionCommand => _shiftActionCommand ??
                                                   (_shiftActionCommand = new AsyncCommand(ExecuteShiftActionCommand));

        private async Task ExecuteShiftActionCommand()
        {
            await Shell.Current.GoToAsync("CloseDaySession");
        }

        /// <summary>
        /// Switches to the absolute MainFlyout route and pops every section of the current item
        /// back to its root, so no checkout pages stay stacked. It then opens the user's preferred
        /// home route.
        /// </summary>
        public async Task CloseCheckout()
        {
            await Shell.Current.GoToAsync("///MainFlyout");
            var currentItem = Shell.Current.CurrentItem;
            if (currentItem != null)
            {
                foreach (var item in currentItem.Items)
                {
                    await item.NavigationProxy.PopToRootAsync();
                }
            }

            await Shell.Current.GoToAsync(AppSession.UserSettings.PreferredHomeItem.Route);
        }

        /// <summary>
        /// Only the page currently presented in the active Shell section is asked to register its
        /// events, and only if its binding context implements IHandleEvents.
        /// </summary>
        void OnScannerRegistered(object sender, EventArgs args)
        {
            var section = ((Shell)TheShell).CurrentItem?.CurrentItem;
            var page = (section as IShellSectionController)?.PresentedPage;
            if (page?.BindingContext is IHandleEvents bindingContext)
                bindingContext.RegisterEvents();
        }



        /// <summary>
        /// Baseline hash compared by IsDirty; it stays null until monitoring starts or Clean is
        /// called.
        /// </summary>
        protected internal string CleanHash { get; internal set; }

        private bool? _isDirtyMonitoring;

        /// <summary>
        /// The setter acts only on true: it turns monitoring on and takes a fresh baseline.
        /// Assigning false leaves the current state unchanged.
        /// </summary>
        public bool IsDirtyMonitoring
        {
            get => _isDirtyMonitoring?.Equals(true) == true;
            set
            {
                if (value == true)
                {
                    _isDirtyMonitoring = true;
                    CleanHash = GetObjectHash();
                }
            }
        }

        /// <summary>
        /// No baseline means not dirty. Otherwise the view model is serialized and hashed on every
        /// read and compared with the baseline.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                if (CleanHash == null)
                    return false;
                return !string.IsNullOrEmpty(CleanHash) && GetObjectHash() != CleanHash;
            }
        }

        private bool _sideDrawerOpen;

        public bool SideDrawerOpen
        {
            get => _sideDrawerOpen;
            set => SetProperty(ref _sideDrawerOpen, value);
        }

        /// <summary>
        /// Resets the baseline to the current state, for example after a save, so IsDirty reads
        /// false until something serialized changes.
        /// </summary>
        public void Clean()
        {
            CleanHash = GetObjectHash();
        }

        /// <summary>
        /// Serializes this view model to JSON in memory and hashes the bytes.
        /// IsDirtyViewModelJsonContractResolver decides which members count toward the hash.
        /// ReferenceLoopHandling.Ignore skips members that point back to an object already being
        /// written instead of throwing. Flushing the JSON writer pushes the buffered text into the
        /// MemoryStream before ToArray reads it. Any failure is rethrown as a general exception
        /// that keeps the original as its inner exception.
        /// </summary>
        private string GetObjectHash()
        {
            try 
            {
                using var stream = new System.IO.MemoryStream();
                using var sw = new System.IO.StreamWriter(stream);
                using var jr = new Newtonsoft.Json.JsonTextWriter(sw);

                var jsonSerializer = new Newtonsoft.Json.JsonSerializer()
                {
                    ContractResolver = IsDirtyViewModelJsonContractResolver.Instance,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                };

                jsonSerializer.Serialize(jr, this);

                jr.Flush();
                
                return GetMd5Sum(stream.ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot calculate hash.", ex);
            }
        }

        /// <summary>
        /// MD5 gives 16 bytes, each written as two lowercase hex digits, so the result is always 32
        /// characters. It is only compared for equality against CleanHash.
        /// </summary>
        private static string GetMd5Sum(byte[] buffer)
        {
            using var md5 = MD5.Create();
            
            var hash = md5.ComputeHash(buffer);
            var sb = new StringBuilder(hash.Length * 2);

            foreach (var b in hash)
                sb.Append(b.ToString("x2"));

            return sb.ToString();
        }

        /// <summary>
        /// showPopup is true only when the caller is not closing the popup, location recording is
        /// on, and no location is stored. For example, recording on with a saved location publishes
        /// showPopup false. LocationPopupSetup handles the message in every subscribed view model.
        /// </summary>
        public void PublishPOSLocation(bool closePopup = false)
        {
            var showPopup = !closePopup && AppSession.UserSettings.RecordLocationEnabled && AppSession.UserSettings.POSLocation == null;
            this.Publish(new LocationPopupMessage(this, AppSession.UserSettings.RecordLocationEnabled, AppSession.UserSettings.POSLocation, showPopup));
        }

        /// <summary>
        /// Applies the recording flag, copies the location to the ticket list, and persists it
        /// under POSLocation plus the user id, the same key HandleSessionAndSettings reads at
        /// login. When no location is stored, a School with an empty name is assigned instead of
        /// null, because the SelectedPOSLocation setter ignores null.
        /// </summary>
        private void LocationPopupSetup(LocationPopupMessage LocationSettingsChange)
        {
            if (AppSession.UserSettings != null)
            {
                AppSession.UserSettings.RecordLocationEnabled = LocationSettingsChange.LocationEnabled;
                TicketList.POSLocation = AppSession.UserSettings?.POSLocation;
                Persister.SetValue($"POSLocation{AppSession.UserSettings?.UserId}", AppSession.UserSettings?.POSLocation);

                if (AppSession.UserSettings?.POSLocation == null)
                {
                    SelectedPOSLocation = new School { SchoolName = string.Empty };
                }

            }           
        }

        public IList<School> AssociatedSchools => AppSession.CurrentDistrict.AssociatedSchools;

        private School _selectedPOSLocation;

        public School SelectedPOSLocation
        {
            get => _selectedPOSLocation;
            set
            {
                // Null assignments are ignored, so the current location stays selected.
                if (value == null)
                    return;

                SetProperty(ref _selectedPOSLocation, value);
            }
        }

        
        /// <summary>
        /// A missing flag, a null flag list or a value that is not a boolean all give false.
        /// bool.TryParse ignores case, so "TRUE" and "true" both give true.
        /// </summary>
        public bool GetFeatureFlagBooleanValue(string flag)
        {
            var fetchChargeAccountStatus = AppSession.DistrictFeatureFlags?.FirstOrDefault(x => x.Flag == flag)?.Value ?? string.Empty;
            if (!bool.TryParse(fetchChargeAccountStatus, out var result))
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// t is the task that produced the user settings and response is the login result. A
        /// non-faulted login with Success persists remember-me data and navigates. Any other status
        /// clears the SSO token for SSO logins or shows a status message otherwise. A faulted task
        /// is mapped by its inner exception to a dialog, or to clearing stored credentials for SSO
        /// and remember-me logins, and is reported through Crashes.TrackError.
        /// </summary>
        public async Task HandleLoginResponse(Task<UserSettings> t, Login response, bool isSso = false, bool usingRememberMe = false)
        {
            if (!t.IsFaulted)
            {
                if (response.LoginStatus == LoginStatus.Success)
                {
                    var userSettings = t.Result;

                    if (response != null && userSettings != null)
                    {
                        // SSO logins always store the remember flag as true, together with the
                        // username and token. A password login stores the username and token only
                        // when RememberMe is set and writes null otherwise.
                        Persister.SetBooleanValue("RememberMeKey", isSso ? true : RememberMe);
                        Persister.SetValue("RememberMeUserName", RememberMe || isSso ? Username : null);
                        Persister.SetValue("RememberMeLoginToken", (RememberMe || isSso) ? response?.Token : null);
                        Persister.SetBooleanValue("IsSSOLogin", isSso);
                        await HandleLoginNavigation(userSettings);
                    }
                }
                else
                {
                    if (isSso)
                    {
                        await ClearSso();
                    }
                    else
                    {
                        DisplayLoginFailureMessage(response.LoginStatus);
                    }
                }
            }
            else
            {
                // Only the first inner exception is inspected, because task failures arrive
                // wrapped in an AggregateException.
                var innerException = t.Exception?.InnerException;

                if (innerException is NotAuthenticatedException)
                {
                    if (isSso)
                    {
                        await ClearSso();
                    }
                    else if (usingRememberMe)
                    {
                        // A rejected stored token and username are discarded so they are not
                        // reused; the remember flag is rewritten from the current RememberMe
                        // value.
                        Persister.SetValue("RememberMeLoginToken", null);
                        Persister.SetValue("RememberMeUserName", null);
                        Persister.SetBooleanValue("RememberMeKey", RememberMe);
                    }
                    else if (response != null)
                    {
                        DisplayLoginFailureMessage(response.LoginStatus);
                    }
                    else
                    {
                        DialogService.Alert("Invalid username or password.  Please check username and password and try again.", null, "Error", "OK");
                    }
                }
                else if (innerException is CommunicationFailureException communicationFailureException)
                {
                    // A timeout gets its own message; any other communication failure is reported
                    // as lost connectivity.
                    if (communicationFailureException.InnerException is TimeoutException)
                    {
                        DialogService.Alert("The connection has timed out.  Please try again.", null, "Error", "OK");
                    }
                    else
                    {
                        DialogService.Alert("You seem to have lost your internet connection.  Once you are back online, please try again.", null, "Error", "OK");
                    }
                }
                else
                {
                    DialogService.Alert("An error occurred logging in.  Please try again.", null, "Error", "OK");
                }
                
                Crashes.TrackError(t.Exception?.InnerException ?? t.Exception, 
                                    new Dictionary<string, string>()
                                    {
                                        { "Method", "HandleLoginResponse" }
                                    }
                                  );
            }
        }

        /// <summary>
        /// Fetches today's shifts for this device and returns the first one not yet closed, or
        /// null. AppSession.CurrentShift is set only when a shift is found; a null result leaves
        /// any earlier value in place.
        /// </summary>
        public Shift GetPendingShifts()
        {
            var shifts = TinyIoCContainer.Current.Resolve<IShiftService>().GetShifts(DateTime.Now.Date, Persister.GetDeviceUniqueIdentifier());
            var currentShift = shifts.Where(c => !c.ShiftClosed).FirstOrDefault();

            if(currentShift != null)
                AppSession.CurrentShift = currentShift;

            return currentShift;
        }

        /// <summary>
        /// A missing or failed login returns empty UserSettings and leaves AppSession untouched. On
        /// success it fills AppSession with tokens, district, shift state and every per-user
        /// setting read from the persister; per-user keys end with key, the login user id or
        /// SsoUserKey. It then resolves the admin role, feature flags and hardware. The returned
        /// object is the same instance stored in AppSession.UserSettings.
        /// </summary>
        public async Task<UserSettings> HandleSessionAndSettings(Login login, string key)
        {
            UserSettings userSettings;

            if (login == null || login.LoginStatus != LoginStatus.Success)
            {
                userSettings = new UserSettings();
            }
            else
            {
                AppSession.SessionToken = login?.Token;
                AppSession.MfaSessionKey = login?.MfaSessionKey;
                AppSession.AppToken = login?.AppToken;
                AppSession.CurrentDistrict = _districtService.GetDistrict();

                // A stored settings object without a UserId is given key. Keys built later from
                // UserId, such as POSLocation in LocationPopupSetup, then match the ones read
                // here.
                userSettings = _persister.GetValue<UserSettings>(key) ?? new UserSettings() { UserId = key };
                
                
                if (string.IsNullOrEmpty(userSettings.UserId))
                    userSettings.UserId = key;

                AppSession.UserSettings = userSettings;
                
                var pendingShift = GetPendingShifts();
                // An open shift on this device forces shift mode on and marks the shift active;
                // otherwise shift mode comes from the persisted device-wide flag.
                if (pendingShift != null)
                {
                    AppSession.ShiftModeEnabled = true;
                    AppSession.UserSettings.ShiftActive = true;
                }
                else
                {
                    AppSession.ShiftModeEnabled = Persister.GetBooleanValue("ShiftModeEnabled");
                }

                // The end-of-shift alert is armed whenever shift mode is on; LoadEndShiftAlert
                // disarms it once it has shown.
                AppSession.IsEndShiftAlert = AppSession.ShiftModeEnabled;
                AppSession.AllowOversell = _persister.GetBooleanValue("AllowOversell");
                AppSession.CloseDayBlindCount = _persister.GetBooleanValue("EnableCloseDayBlindCount");
                AppSession.ShowAllStudentsInInvoice = _persister.GetBooleanValue("ShowAllStudentsInInvoice");
                AppSession.UserSettings.ShowAllStudentsInProduct = _persister.GetBooleanValue($"ShowAllStudentsInProduct{key}");
                AppSession.UserSettings.IsLoggedin = _persister.GetBooleanValue("IsLoggedin");
                
                var userDetails = _authenticationService.GetUserDetails(login.Token);
                // IsAdmin is true only when the base role id equals one of these four strings
                // exactly. Contains compares case-sensitively, and null user details give false.
                string[] userIsAdmin = { "super", "clientadmin", "storeadmin", "businessadmin" };
                AppSession.UserSettings.IsAdmin = userIsAdmin.Contains(userDetails?.BaseRoleId);
                AppSession.UserSettings.UserName = userDetails?.LoginId;
                MessageCenter.Publish(new UserNameUpdateMessage(this));

                // A missing district does not stop the login; it is only reported, and if
                // reporting itself throws, the error is logged instead.
                if (AppSession.CurrentDistrict == null)
                {
                    var exception = new DistrictNullException();
                    var properties = new Dictionary<string, string>()
                    {
                        { "UserGuid", userDetails.UserGuid }
                    };
                    try
                    {
                        Crashes.TrackError(exception, properties);
                    }
                    catch (Exception)
                    {
                        Log.Error(() => "[LoginViewModel] District is null.", exception, properties);
                    }
                }

                // An absent NumReceiptsToAutoPrint entry gives 0; otherwise the stored
                // AutoPrintModel's Name is used. The raw string check means a missing value is
                // never deserialized. SalesTagOption follows the same pattern, with null as its
                // default.
                var numReceiptsToAutoPrint = string.IsNullOrEmpty(_persister.GetValue($"NumReceiptsToAutoPrint{key}")) ? 0 : _persister.GetValue<AutoPrintModel>($"NumReceiptsToAutoPrint{key}").Name;
                var salesTagOptionInStorage = string.IsNullOrEmpty(_persister.GetValue($"SalesTagOption{key}")) ? null : _persister.GetValue<SalesTagModel>($"SalesTagOption{key}")?.Name;
                var printerInStorage = _persister.GetValue($"PrinterType{key}");

                // get enabled tabs based on persisted NavigationMenuItems from cache

                if (!string.IsNullOrEmpty(_persister.GetValue($"EnabledNavigationMenuItems{key}")))
                {
                    // EnabledNavigationMenuItems is replaced only by a stored value; otherwise the
                    // loaded settings object keeps whatever it already had.
                    AppSession.UserSettings.EnabledNavigationMenuItems =
                        _persister.GetValue<List<NavigationMenuItem>>($"EnabledNavigationMenuItems{key}");
                }
                
                // The following values are read unconditionally and overwrite the loaded settings
                // object, so a missing key yields whatever the persister returns for it.
                AppSession.UserSettings.CardReader = _persister.GetValue<CardReader>($"CardReader{key}");
                AppSession.UserSettings.DefaultStores = _persister.GetValue<List<Store>>($"DefaultStores{key}");

                AppSession.UserSettings.EnableAutoPrint = _persister.GetBooleanValue($"EnableAutoPrint{key}");
                AppSession.UserSettings.NumReceiptsToAutoPrint = numReceiptsToAutoPrint;
                AppSession.UserSettings.EnableReceipt = _persister.GetBooleanValue($"EnableReceipt{key}");
                AppSession.UserSettings.EnableTicketList = _persister.GetBooleanValue($"EnableTicketList{key}");
                AppSession.UserSettings.EnableTicketListWarning = _persister.GetBooleanValue($"EnableTicketListWarning{key}");
                AppSession.UserSettings.PreferredHomeItem = _persister.GetValue<NavigationMenuItem>($"PreferredHomeItem{key}");
                AppSession.UserSettings.SingleActionModeEnabled = _persister.GetBooleanValue($"SingleActionModeEnabled{key}");
                AppSession.UserSettings.DisplayFeaturedItems = _persister.GetBooleanValue($"DisplayFeaturedItems{key}");
                AppSession.UserSettings.RecordLocationEnabled = _persister.GetBooleanValue($"RecordLocationEnabled{key}");
                AppSession.UserSettings.POSLocation = _persister.GetValue<School>($"POSLocation{key}");
                AppSession.UserSettings.SalesTagOption = salesTagOptionInStorage;
                AppSession.UserSettings.PrinterType = printerInStorage;
                // A missing or non-numeric SignatureFloor gives 0.0m.
                AppSession.SignatureFloor = decimal.TryParse(_persister.GetValue<string>("SignatureFloor"), out var signatureFloor) ? signatureFloor : 0.0m;

                AppSession.DistrictFeatureFlags = _featureFlagService.GetFeatureFlags(userDetails?.ClientKey);
                
                // The CVV flag is taken from the district flag list, then from a single-flag
                // lookup, and is "true" when neither has a value. EnableCreditCardCVV changes only
                // if the result parses as a boolean.
                var cvv = AppSession.DistrictFeatureFlags.FirstOrDefault(x => x.Flag.Equals(FeatureFlags.EnableCVVFeatureFlag))?.Value ?? _featureFlagService?.GetFeatureFlag(FeatureFlags.EnableCVVFeatureFlag, userDetails?.ClientKey)?.Value ?? "true";

                if (bool.TryParse(cvv, out var cvvSetting))
                {
                    AppSession.EnableCreditCardCVV = cvvSetting;
                }

                // Two specific printer descriptions select the Star printer type; anything else,
                // including no stored printer, uses Receipt.
                var printerType = PrinterType.Receipt;
                if (string.Equals(printerInStorage, PrinterList.FusionMobile.ToDescription()) || string.Equals(printerInStorage, PrinterList.Hohoonn.ToDescription()))
                {
                    printerType = PrinterType.Star;
                }

                // Hardware registration is started but not awaited. The upgrade check runs in its
                // continuation, which ContinueWith schedules whether registration succeeds or
                // fails.
                if (_iocProvider.TryResolve(out Registration registration))
                {
                    registration.RegisterUserHardware(userSettings.CardReader, printerType)
                        .ContinueWith((t) =>
                        {
                            UpgradeHelper.Current.CheckUpgrade(new AppData
                            {
                                CurrentVersion = VersionTracking.CurrentVersion,
                                IsFirstLaunchForCurrentVersion = VersionTracking.IsFirstLaunchForCurrentVersion
                            });
                        });
                }

                // The event tracker is switched to the new user only when one is registered with
                // the provider.
                if (_iocProvider.TryResolve(out IEventTracker eventTracker))
                {
                    eventTracker.SwitchUser(userDetails.UserGuid, userDetails.ClientID);
                }

                Log.Info(() => $"Login: UID: {userDetails.UserGuid}; CID: {userDetails.ClientID}");
            }

            return userSettings;
        }

        /// <summary>
        /// Disarms the alert first so it does not show again. With no current shift it offers to
        /// start one, and with an open shift it offers to end it; both choices lead to
        /// CloseDaySession.
        /// </summary>
        public async Task LoadEndShiftAlert()
        {
            AppSession.IsEndShiftAlert = false;
            if(AppSession.CurrentShift == null)
            {
                if (await DialogService.ConfirmAsync("Would you like to start a shift?", "Alert", "Yes", "No"))
                    await Shell.Current.GoToAsync("CloseDaySession");
            }
            else if (await DialogService.ConfirmAsync("An active shift has been detected, would you like to end the shift?", "Warning", "Yes",
                "No"))
            {
                await Shell.Current.GoToAsync("CloseDaySession");
            }
        }

        /// <summary>
        /// InvalidLogin and any status not listed share the same invalid-credentials text.
        /// </summary>
        private void DisplayLoginFailureMessage(LoginStatus status)
        {
            switch (status)
            {
                // invalid 
                case LoginStatus.InvalidLogin:
                    DialogService.Alert("Invalid username or password.  Please check username and password and try again.", null, "Error", "OK");
                    break;
                // locked out
                case LoginStatus.AccountLockedOut:
                    DialogService.Alert("Sorry, for security reasons your profile is temporarily locked out due to multiple failed login attempts. Please wait at least 30 minutes before trying again.", null, "", "OK");
                    break;
                case LoginStatus.ConditionalAccess:
                    DialogService.Alert("We are unable to successfully log you in. Please contact support to set an email address and/or phone number in order to complete two-factor authentication.", null, "Warning", "OK");
                    break;
                default:
                    DialogService.Alert("Invalid username or password.  Please check username and password and try again.", null, "Error", "OK");
                    break;
            }
        }
        
        /// <summary>
        /// Looks up identity providers for the typed Username with the builder's dialogs and main
        /// busy overlay suppressed, and manages IsLoading itself. Finding any provider switches
        /// this view model to SSO and persists the username. A single provider is placed in
        /// IdentityProviders directly; several are pushed under the key "idp" for the selection
        /// modal.
        /// </summary>
        internal async Task ExecuteGetIdpCommand()
        {
            IsLoading = true;
            await this.DoWorkAsync<IEnumerable<IdentityProvider>>()
                .Do(() => AuthenticationService.GetIdentityProviders(Username))
                .SuppressDialogMessages()
                .SuppressMainLoading()
                .ThenAsync(async result =>
                {
                    if (result.Any())
                    {
                        SsoEnabled = true;
                        Persister.SetValue("RememberMeUserName", Username);

                        if (result.Count() == 1)
                        {
                            IdentityProviders = new ObservableCollection<IdentityProvider>{result.First()};
                        }
                        else
                        {
                            NavContext.Push("idp", result);
                            await NavigateOnMainThreadAsync("IdpModal?key=idp");
                        }

                        if (IdentityProviders == null || !IdentityProviders.Any()) 
                            return;

                        // SelectedIdentityProvider ends as the last provider whose Id differs from
                        // the literal shown. If every provider has that Id, the selection is left
                        // unchanged.
                        foreach (var selected in IdentityProviders.Where(x => x.Id != "SELROZO_ID"))
                        {
                            SelectedIdentityProvider = selected;
                        }
                    }
                    else
                    {
                        IsLoading = false;
                    }
                })
                .Finally(() =>
                {
                    IsLoading = false;
                })
                .OnError(r =>
                {
                    // Errors only clear IsLoading here.
                    IsLoading = false;
                    return null;
                })
                .Execute();
        }
        
        /// <summary>
        /// A saved SSO token for this username is passed straight to HandleTokenLogin; without one,
        /// the browser sign-in starts. The settings object created when nothing is stored is used
        /// only for this check.
        /// </summary>
        public async Task HandleIdp(IdentityProvider identityProvider)
        {
            var userSettings = Persister.GetValue<UserSettings>(SsoUserKey);

            if (userSettings == null)
                userSettings = new UserSettings { UserId = SsoUserKey };

            if (string.IsNullOrEmpty(userSettings.SsoToken))
            {
                await NavigateToIdp(identityProvider);
            }
            else
            {
                await HandleTokenLogin(userSettings.SsoToken);
            }
        }

        /// <summary>
        /// Rewrites a segment of the provider URL to the mobile variant and adds the application
        /// and max_age query values. It then remembers the provider in _identityProvider before
        /// starting the browser flow.
        /// </summary>
        private Task NavigateToIdp(IdentityProvider identityProvider)
        {
            var path = identityProvider.Url.Replace("/ver2/keysso", "ver2/keyssomobilev2");

            path = QueryHelper.AddQueryString(path, "application", "msbanywhere");
            path = QueryHelper.AddQueryString(path, "max_age", "0");

            _identityProvider = identityProvider;
            
            return NavigateToPath(path);
        }

        /// <summary>
        /// Resolves path against the configured API base URL, then runs the system web
        /// authenticator with the app's callback scheme. Username is saved before the browser round
        /// trip and written back after it, so any change made to it during the wait is undone. A
        /// cancelled sign-in is only logged; result then stays null, and the user sees the same
        /// failure alert as for a callback without a "token" property.
        /// </summary>
        internal async Task NavigateToPath(string path)
        {
            path = new Uri(ApplicationSettings.ApiSettings.ApiUrl).Combine(path).AbsoluteUri;
            
            _cacheUsername = Username;

            WebAuthenticatorResult result = null;
            
            try
            {
                result = await WebAuthenticator.AuthenticateAsync(new Uri(path), 
                    new Uri("msbanywhere://"));
            }
            catch (TaskCanceledException)
            {
                Log.Info(() => $"{path} SSO was cancelled");
            }

            Username = _cacheUsername;
            
            if (result != null && result.Properties.TryGetValue("token", out var token))
                await HandleTokenLogin(token);
            else
                await DialogService.AlertAsync("Unable to login with third party provider. Please try again.", 
                    "Error", "OK");
        }

        /// <summary>
        /// Exchanges the token for a session on a worker thread. A non-success status returns the
        /// stored or new SSO settings without touching the session. Success runs
        /// HandleSessionAndSettings, stores the returned token on the settings and persists them
        /// under SsoUserKey. The continuation passes the finished task and the captured response to
        /// HandleLoginResponse as an SSO login, which either navigates or clears the token. Unwrap
        /// lets this method await that inner async continuation.
        /// </summary>
        internal async Task HandleTokenLogin(string token)
        {
            try
            {
                // Starts as a new object so the continuation has a non-null response even if the
                // worker throws before Login returns.
                Login response = new Login();
                IsLoading = true;
                
                await Task.Run(async () =>
                    {
                        response = AuthenticationService.Login(token);
                        if (response.LoginStatus != LoginStatus.Success)
                        {
                            var settings = Persister.GetValue<UserSettings>(SsoUserKey);
                            
                            if (settings == null)
                            {
                                settings = new UserSettings();
                                settings.UserId = SsoUserKey;
                            }

                            return settings;
                        }

                        var userSettings = await HandleSessionAndSettings(response, SsoUserKey);
                        userSettings.SsoToken = response.Token;
                        
                        Persister.SetValue(SsoUserKey, userSettings);
                        
                        return userSettings;
                    })
                    .ContinueWith(async t =>
                    {
                        await HandleLoginResponse(t, response, true);
                        IsLoading = false;
                    }).Unwrap();
            }
            finally
            {
                // Clears the loading flag even when the login throws; the continuation also clears
                // it on the normal path.
                IsLoading = false;
            }
        }
        
        /// <summary>
        /// Blanks the saved SSO token so the next attempt goes through the browser again, then
        /// repeats the provider lookup for the current Username.
        /// </summary>
        private async Task ClearSso()
        {
            var userSettings = Persister.GetValue<UserSettings>(SsoUserKey) ?? new UserSettings { UserId = SsoUserKey };
            userSettings.SsoToken = string.Empty;
            Persister.SetValue(SsoUserKey, userSettings);
            await ExecuteGetIdpCommand();
        }

        /// <summary>
        /// Refreshes the flyout, then routes by FirstTime and HasShownTerms. Returning users who
        /// have not accepted the terms see the login disclaimer, with their preferred home route or
        /// Settings as the next stop; those who have accepted go straight there. First-time users
        /// always end on Settings, through the disclaimer if terms are still pending. For example,
        /// FirstTime false, HasShownTerms true and PreferredHomeItem null goes to Settings.
        /// </summary>
        private async Task HandleLoginNavigation(IUserSettings userSettings)
        {
            await this.PublishAsync(new FlyoutRefreshMessage(this));

            if (!userSettings.FirstTime)
            {
                if (!userSettings.HasShownTerms)
                {
                    if (userSettings.PreferredHomeItem == null)
                        NavContext.Push("disclaimer", new Tuple<DisclaimerType, string>(DisclaimerType.Login, "Settings"));
                    else
                        NavContext.Push("disclaimer", new Tuple<DisclaimerType, string>(DisclaimerType.Login, userSettings.PreferredHomeItem.Route));

                    await NavigateOnMainThreadAsync("DisclaimerModal?key=disclaimer");
                }
                else
                {
                    if (userSettings.PreferredHomeItem == null)
                        await NavigateOnMainThreadAsync("Settings");
                    else
                        await NavigateOnMainThreadAsync(userSettings.PreferredHomeItem.Route);
                }
            }
            else
            {
                if (!userSettings.HasShownTerms)
                    NavContext.Push("disclaimer",
                        new Tuple<DisclaimerType, string>(DisclaimerType.Login, "Settings"));
                else if (userSettings.HasShownTerms)
                {
                    await NavigateOnMainThreadAsync("Settings");
                    return;
                }

                await NavigateOnMainThreadAsync("DisclaimerModal?key=disclaimer");
            }
        }

        private AsyncCommand<TicketListItem> _qtyIncreaseCommand;

        /// <summary>
        /// Raises the item's quantity by one, passes it to TicketList.Update, and revalidates the
        /// promo code when one is applied. No TicketListUpdateMessage is published here directly,
        /// although repricing publishes one per updated item.
        /// </summary>
        public IAsyncCommand<TicketListItem> QtyIncreaseCommand => _qtyIncreaseCommand ??
                                                             (_qtyIncreaseCommand = new AsyncCommand<TicketListItem>(async (ticketListItem) =>
                                                             {
                                                                 ticketListItem.Quantity += 1;
                                                                 TicketList?.Update(ticketListItem);

                                                                 if (!string.IsNullOrEmpty(TicketList?.PromoCode))
                                                                 {
                                                                     await UpdateTicketListPreview(TicketList.PromoCode);
                                                                 }
                                                             }));

        /// <summary>
        /// Reads the "FF-PromoCodes" district flag on each access; GetFeatureFlagBooleanValue
        /// decides how missing or odd values resolve.
        /// </summary>
        public bool IsPromoCodesEnabled => GetFeatureFlagBooleanValue("FF-PromoCodes");

        private string _promoCodeErrorText = string.Empty;
        /// <summary>
        /// The setter always notifies, even for the same value, and also refreshes
        /// InvalidPromoCode, which is derived from this text.
        /// </summary>
        public string PromoCodeErrorText
        {
            get => _promoCodeErrorText;
            set
            {
                _promoCodeErrorText = value;
                RaisePropertyChanged(() => PromoCodeErrorText);
                RaisePropertyChanged(() => InvalidPromoCode);
            }
        }
        
        private string _promoCodeText = string.Empty;
        /// <summary>
        /// Notifies on every set, and also refreshes EnableApplyPromoCode, so the apply button
        /// follows the entry text.
        /// </summary>
        public string PromoCodeText
        {
            get => _promoCodeText;
            set
            {
                _promoCodeText = value;
                RaisePropertyChanged(() => PromoCodeText);
                RaisePropertyChanged(() => EnableApplyPromoCode);
            }
        }

        public string TaxLabelText => IsAustralia ? "GST:" : "Tax:";

        public bool EnableApplyPromoCode => !string.IsNullOrEmpty(PromoCodeText);

        public bool InvalidPromoCode => !string.IsNullOrEmpty(PromoCodeErrorText);

        private Command _applyPromoCodeCommand;

        /// <summary>
        /// The async lambda becomes an async void delegate, so Execute returns before validation
        /// finishes.
        /// </summary>
        public Command ApplyPromoCodeCommand => _applyPromoCodeCommand ??
                                                (_applyPromoCodeCommand = new Command(async () =>
                                                    {
                                                        await UpdateTicketListPreview(PromoCodeText);
                                                    }));

        /// <summary>
        /// Sends the whole list and the code to BasketService.PromoCodeValidation and copies the
        /// returned prices back onto the items. Errors go to PromoCodeErrorText with the
        /// placeholder "promoCode" replaced by the code; "promoCode expired" with code SAVE5
        /// becomes "SAVE5 expired". When orders come back, the first applied code's Id becomes
        /// TicketList.PromoCode, or the code is cleared if none applied. A result without orders
        /// also clears it.
        /// </summary>
        public async Task UpdateTicketListPreview(string promoCode)
        {
            // An empty list cannot carry a promo code, so the code is cleared without calling the
            // service.
            if (TicketList == null || !TicketList.Any())
            {
                TicketList.PromoCode = string.Empty;
                return;
            }
            await DoWorkAsync<CheckoutPreview>()
                .Do(() =>
                {
                    var result = BasketService.PromoCodeValidation(TicketList, promoCode);
                    return result;
                })
                .ThenAsync(async result =>
                {
                    //Set Label for Invalid Promo Code
                    if (result?.Errors?.Any() == true)
                    {
                        PromoCodeErrorText = result?.Errors?.FirstOrDefault()?.Replace("promoCode", promoCode);
                    }
                    //Update Item list based on AppliedPromoCodes
                    if (result?.Orders?.Any() == true)
                    {
                        if(result?.AppliedPromoCodes?.Any() == true)
                        {
                            TicketList.PromoCode = result?.AppliedPromoCodes?.FirstOrDefault()?.Id;
                            PromoCodeErrorText = PromoCodeText = string.Empty;
                        }
                        else
                        {
                            TicketList.PromoCode = string.Empty;
                        }

                        var products = TicketList?.Where(tli => tli is ProductTicketListItem)?.Cast<ProductTicketListItem>()?.ToList();
                        var meals = TicketList?.Where(tli => tli is MealPaymentTicketListItem)?.Cast<MealPaymentTicketListItem>()?.ToList();
                        var invoices = TicketList?.Where(tli => tli is InvoiceTicketListItem)?.Cast<InvoiceTicketListItem>()?.ToList();

                        foreach (var order in result.Orders)
                        {
                            if (products!=null && products.Any() )
                            {
                                foreach (var item in order.StoreItems)
                                {
                                    // A returned store item matches a product entry when the
                                    // product key, stock option id and web form values agree, with
                                    // web form values compared in order through
                                    // WebFormValuesComparer. When the store item has a student
                                    // key, the entry's student must also have that key. Every
                                    // match gets the discounted unit price and its pre-discount
                                    // price.
                                    bool IsSameWebFormValue(ProductTicketListItem x) => x.WebFormValues.SequenceEqual(item.WebFormValues, new WebFormValuesComparer());
                                    bool IsSameSudent(ProductTicketListItem x) => !(string.IsNullOrEmpty(item.StudentKey)) ? x.Student?.StudentKey == item.StudentKey : true;
                                    foreach (var product in products.Where(x => x.Product.ProductKey == item.ProductRef &&
                                        x.StockOption?.StockOptionID == item.StockOptionID &&
                                        IsSameWebFormValue(x) &&
                                        IsSameSudent(x)).ToList())
                                    {
                                        product.UnitPrice = item.UnitPrice;
                                        product.PriceBeforePromoCode = item.UnitPriceBeforePromoCode;
                                        await UpdateTicketListItem(product);
                                    }
                                }
                            }
                            // Meal payments and invoices are reset to their list price with no
                            // discount on every pass of the order loop. With two orders, each of
                            // these items is therefore updated twice.
                            if (meals!=null)
                            {
                                foreach (var x in meals)
                                {
                                    x.PriceBeforePromoCode = x.Price;
                                    x.UnitPrice = x.Price;
                                    await UpdateTicketListItem(x);
                                }
                            }
                            if (invoices!=null)
                            {
                                foreach (var x in invoices)
                                {
                                    x.PriceBeforePromoCode = x.Price;
                                    x.UnitPrice = x.Price;
                                    await UpdateTicketListItem(x);
                                }
                            }                       
                        }
                    }
                    else
                    {
                        TicketList.PromoCode = string.Empty;
                    }
                })
                .Execute();
        }

        private bool _openCameraScanner;
        public bool OpenCameraScanner
        {
            get => _openCameraScanner;
            set => SetProperty(ref _openCameraScanner, value);
        }

        private IAsyncCommand _cameraScannerCommand;
        /// <summary>
        /// Opens the camera scanner only after camera permission is granted. A denial leaves
        /// OpenCameraScanner unchanged, and CheckPermissionAsync has already offered the settings
        /// page.
        /// </summary>
        public IAsyncCommand CameraScannerCommand =>
            _cameraScannerCommand ??= new AsyncCommand(async (object e) =>
            {
                if (await CheckPermissionAsync(new Permissions.Camera()) != PermissionStatus.Granted)
                    return;
                OpenCameraScanner = true;
            });
    }
}
