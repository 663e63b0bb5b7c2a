/*
 * Backs the app's Shell flyout by exposing menu visibility flags, support contact details, shift
 * button state and commands, and routing menu taps to Shell navigation, logout or the cash drawer.
 * Most state arrives through message subscriptions set up in the constructor. These either write
 * bindable properties or re-raise change notifications for computed ones. Shift handling runs as a
 * chain: a ShiftActiveMessage updates the session's user settings, may build and run ShiftCommand
 * for the login popup, and then InitShiftButtons rebuilds UpdateShiftButtons and sets the button
 * text. Logout asks for confirmation, clears cookies and the stored SSO token, clears tickets and
 * signs out, then publishes a LogoutMessage and shuts down.
 */
using CALNOREN.Payments.Printers.Common.Interfaces;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Messaging.Messages;
using SELROZO.Anywhere.Core.ViewModels;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Service.Common.Interfaces;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public sealed class AppShellViewModel : ShellAppBaseViewModel
    {
        private readonly IAppSession _appSession;
        private readonly IDialogService _dialogService;

        private IAsyncCommand<string> _menuCommand;
        private IAsyncCommand<string> _menuItemCommand;

        private readonly IAuthenticationService _authenticationService;

        private readonly ITicketList<TicketListItem> _ticketList;

        private IAsyncCommand _callCommand;
        private IAsyncCommand _emailCommand;
        private readonly IPlatformInfo _platformInfo;
        private readonly IPersist _persister;

        /// <summary>
        /// Written by Initialize and OnOrientationChanged through the DeviceOrientation property,
        /// so bindings are notified.
        /// </summary>
        private DeviceOrientation _currentDeviceOrientation;

        private readonly IDeviceOrientation _deviceOrientation;
        private string _username;
        private IApplicationSettings _applicationSettings;
        private AsyncCommand _shiftActionCommand;
        private bool _shiftModeEnabled;
        private string _shiftButtonText;
        private string _appSettings;
        /// <summary>
        /// Set while ExecuteShiftActionCommand awaits navigation, so repeated taps during that wait
        /// do not push the page twice.
        /// </summary>
        private bool _shiftActionClicked;
        private IAsyncCommand _openCashDrawerCommand;
        private readonly IProductService _productService;

        /// <summary>
        /// Some dependencies come in as constructor parameters and the rest are resolved from the
        /// global TinyIoC container, so those types must be registered before this view model is
        /// built.
        /// </summary>
        public AppShellViewModel(IAppSession appSession, IDialogService dialogService,
            IAuthenticationService authenticationService, ITicketList<TicketListItem> ticketList,
            IPlatformInfo platformInfo, IProductService productService)
        {
            BasketService = TinyIoCContainer.Current.Resolve<IBasketService<ITicketList<TicketListItem>>>();
            _applicationSettings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
            _productService = productService;
            _authenticationService = authenticationService;
            _appSession = appSession;
            _persister = TinyIoCContainer.Current.Resolve<IPersist>();
            _dialogService = dialogService;
            _ticketList = ticketList;
            _platformInfo = platformInfo;
            _deviceOrientation = TinyIoCContainer.Current.Resolve<IDeviceOrientation>();

            Subscribe<ShiftActiveMessage>(ProcessShiftActiveMessage);
            Subscribe<FlyoutMessage>(Flyout);
            Subscribe<OrientationChangedMessage>(OnOrientationChanged);

            Subscribe<UserNameUpdateMessage>((msg) =>
            {
                UserName = AppSession.UserSettings.UserName;
            });

            // The flyout's computed properties have no backing field, so they never notify on
            // their own; this handler forces every binding to re-read them, for example after
            // login changes the session's menu items or printer type.
            Subscribe<FlyoutRefreshMessage>((msg) =>
            {
                RaisePropertyChanged(() => UserName);
                RaisePropertyChanged(() => ProductsEnabled);
                RaisePropertyChanged(() => InvoicesEnabled);
                RaisePropertyChanged(() => MealsEnabled);
                RaisePropertyChanged(() => InPersonEnabled);
                RaisePropertyChanged(() => ShiftButtonText);
                RaisePropertyChanged(() => ShiftModeEnabled);
                RaisePropertyChanged(() => HideShiftButtons);
                RaisePropertyChanged(() => AppEnvironment);
                RaisePropertyChanged(() => AppVersion);
                RaisePropertyChanged(() => DeviceOrientation);
                RaisePropertyChanged(() => CashDrawerVisible);
                RaisePropertyChanged(() => SupportPhone);
                RaisePropertyChanged(() => SupportWorkingHours);
            });

            // InPersonEnabled depends on a remote flag as well as the session, so a configuration
            // update must re-raise it.
            Subscribe<RemoteConfigurationUpdateMessage>((msg) =>
            {
                RaisePropertyChanged(() => InPersonEnabled);
            });
        }

        public string UserName
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        /// <summary>
        /// When EnabledNavigationMenuItems is null, the lifted comparison null &lt;= 0 is false and
        /// Any yields null, so the ?? gives true; an empty list gives true through the first
        /// branch; otherwise the item is enabled only if the list holds a matching entry. The next
        /// two properties use the same rule.
        /// </summary>
        public bool ProductsEnabled => AppSession?.UserSettings?.EnabledNavigationMenuItems?.Count() <= 0 ? true :
            AppSession?.UserSettings?.EnabledNavigationMenuItems?.Any(x => x.MenuNavigationType == MenuNavigationType.Products) ?? true;

        public bool InvoicesEnabled => AppSession?.UserSettings?.EnabledNavigationMenuItems?.Count() <= 0 ? true :
            AppSession?.UserSettings?.EnabledNavigationMenuItems?.Any(x => x.MenuNavigationType == MenuNavigationType.Invoices) ?? true;

        public bool MealsEnabled => AppSession?.UserSettings?.EnabledNavigationMenuItems?.Count() <= 0 ? true :
            AppSession?.UserSettings?.EnabledNavigationMenuItems?.Any(x => x.MenuNavigationType == MenuNavigationType.Meals) ?? true;

        /// <summary>
        /// First reads the remote "allow_in_person" flag. If no remote configuration service is
        /// registered, or the flag is false, the item is hidden regardless of the menu list.
        /// AsyncHelper.RunSync blocks the getter until the remote read completes, and this happens
        /// on each binding read.
        /// </summary>
        public bool InPersonEnabled
        {
            get
            {
                bool OnlineBankingEnabled = false;

                if (TinyIoCContainer.Current.TryResolve<IRemoteConfigurationService>(out var rcs))
                {
                    OnlineBankingEnabled = AsyncHelper.RunSync(() => rcs.GetAsync<bool>("allow_in_person"));
                }

                if (!OnlineBankingEnabled)
                {
                    return false;
                }

                return AppSession?.UserSettings?.EnabledNavigationMenuItems?.Count() <= 0 ? true :
                    AppSession?.UserSettings?.EnabledNavigationMenuItems?.Any(x => x.MenuNavigationType == MenuNavigationType.InPerson) ?? true;
            }
        }

        public IAppSession AppSession => _appSession;

        private IDialogService DialogService => _dialogService;
        private IPersist Persister => _persister;

        public override  bool BackgroundActive => false;

        public string TermsDisplayText
        {
            get
            {
                return IsAustralia ? "Terms of Service" : "Terms & Conditions";
            }
        }

        public string PrivacyDisplayText
        {
            get
            {
                return IsAustralia ? "Privacy Policy" : "Privacy";
            }
        }

        /// <summary>
        /// Builds the persistence key for the user's saved settings by lowercasing the user name,
        /// taking its ASCII bytes and Base64-encoding them; for example "Ab" becomes "ab", bytes
        /// 0x61 0x62, giving "YWI=". Because of the lowercasing, names that differ only in case
        /// share one key.
        /// </summary>
        internal string SsoUserKey => Convert.ToBase64String(Encoding.ASCII.GetBytes(UserName?.ToLower() ?? ""));

        /// <summary>
        /// The flyout is closed before the confirmation dialog so the dialog is not shown behind
        /// it; answering No leaves everything untouched.
        /// </summary>
        public async void LogoutLogic()
        {
            Shell.Current.FlyoutIsPresented = false;

            if (!await DialogService.ConfirmAsync("Are you sure you want to log out?", "Warning", "Yes", "No"))
            {
                return;
            }

            DependencyService.Get<IClearCookieService>().ClearAllCookies();

            // Only the SSO token is blanked; the other saved user settings stay under the same
            // key, and the settings are written back afterwards.
            UserSettings userSettings = Persister.GetValue<UserSettings>(SsoUserKey);
            if (userSettings != null)
            {
                userSettings.SsoToken = string.Empty;                
            }       
            Persister.SetValue<UserSettings>(SsoUserKey, userSettings);

            // Ticket clearing and sign-out run on a pool thread, and the LogoutMessage is
            // published in the continuation, so subscribers hear of it only after Logout has
            // returned; ShutDown runs last.
            await Task.Run(ClearTicketListAndLogout).ContinueWith(t => { MessageCenter.Publish(new LogoutMessage(this)); });
            await ShutDown();
        }

        /// <summary>
        /// Called from a pool thread by LogoutLogic, so the ticket list, which the UI may be bound
        /// to, is cleared through RunOnUiThread, while Logout runs on the calling thread.
        /// </summary>
        public void ClearTicketListAndLogout()
        {
            RunOnUiThread(() => { _ticketList.ClearItems(); });
            _authenticationService.Logout();
        }

        public IAsyncCommand EmailCommand
        {
            get
            {
                // Created on first access and cached, so bindings always receive the same command
                // instance; any launcher failure is turned into an alert instead of an exception.
                return _emailCommand ?? (_emailCommand = new AsyncCommand(async () =>
                {
                    try
                    {
                        await Launcher.OpenAsync($"mailto:{SupportEmailForAU}");
                    }
                    catch (Exception e)
                    {

                        await Application.Current.MainPage.DisplayAlert("Woops", "Dialer not available in your device.", "Ok");
                    }
                }));
            }
        }

        public IAsyncCommand CallCommand
        {
            get
            {
                return _callCommand ?? (_callCommand = new AsyncCommand(async () =>
                {
                    try
                    {
                        await Launcher.OpenAsync(new Uri($"tel: {SupportPhone}"));
                    }
                    catch (Exception e)
                    {

                        await Application.Current.MainPage.DisplayAlert("Woops", "Dialer not available in your device.", "Ok");
                    }
                }));
            }
        }
       
        /// <summary>
        /// MenuItemCommand and MenuCommand both forward their string parameter to MenuItemExecute,
        /// so either binding path behaves the same.
        /// </summary>
        public override IAsyncCommand<string> MenuItemCommand
        {
            get
            {
                return _menuItemCommand ?? (_menuItemCommand = new AsyncCommand<string>(async s =>
                {
                    await MenuItemExecute(s);
                }));
            }
        }

        public IAsyncCommand<string> MenuCommand
        {
            get
            {
                return _menuCommand ?? (_menuCommand = new AsyncCommand<string>(async s =>
                {
                    await MenuItemExecute(s);
                }));
            }
        }

        /// <summary>
        /// Maps the menu parameter string to an action and closes the flyout afterwards. An unknown
        /// string throws before that final line runs, so the flyout is left open.
        /// </summary>
        async Task MenuItemExecute(string s)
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

                // In shift mode, logout goes ahead only when no shift is open; with an open shift
                // the user can go to the end-of-shift page, and choosing Cancel does nothing.
                case "LogOut":
                    if (AppSession.ShiftModeEnabled)
                    {
                        if (AppSession.CurrentShift == null)
                        {
                            LogoutLogic();
                        }
                        else if (await _dialogService.ConfirmAsync("Please end your current shift before logging out.", "Warning", "End Shift", "Cancel"))
                        {
                            await Shell.Current.GoToAsync("CloseDaySession");                            
                        }
                    }
                    else
                    {
                        LogoutLogic();
                    }
                    break;

                case "Privacy":
                    // The disclaimer type and the route string ".." are pushed onto NavContext
                    // under "disclaimer", and the query key=disclaimer tells the modal which entry
                    // to read.
                    NavContext.Push("disclaimer", new Tuple<DisclaimerType, string>(DisclaimerType.Privacy, ".."));
                    await Shell.Current.GoToAsync("DisclaimerModal?key=disclaimer");
                    break;

                case "Terms":
                    NavContext.Push("disclaimer", new Tuple<DisclaimerType, string>(DisclaimerType.Terms, ".."));
                    await Shell.Current.GoToAsync("DisclaimerModal?key=disclaimer");                  
                    break;

                case "Acknowledgement":
                    await Shell.Current.GoToAsync("Acknowledgement");                    
                    break;

                case "OpenCashDrawer":
                    await OpenCashDrawerCommand.ExecuteAsync();
                    break;
                
                default:
                    throw new Exception("Unexpected value for MenuCommand parameter: " + s);
            }

            Shell.Current.FlyoutIsPresented = false;
        }

        public SyncCommand<bool> UpdateShiftButtons { get; set; }

        public SyncCommand ShiftCommand { get; set; }
        public string ShiftButtonText
        {
            get { return _shiftButtonText; }
            set { SetProperty(ref _shiftButtonText, value); }
        }

        /// <summary>
        /// Publishes ShiftModeEnabledMessage on every assignment, even when the value does not
        /// change, because the result of SetProperty is not checked.
        /// </summary>
        public bool ShiftModeEnabled
        {
            get { return _shiftModeEnabled; }
            set
            {
                SetProperty(ref _shiftModeEnabled, value);
                Publish(new ShiftModeEnabledMessage(this, value));
            }
        }

        public bool HideShiftButtons => ShiftModeEnabled;

        public string AppEnvironment
        {
            get { return _appSettings; }
            set { SetProperty(ref _appSettings, value); }
        }

        public bool ShiftActionClicked
        {
            get { return _shiftActionClicked; }
            set { SetProperty(ref _shiftActionClicked, value); }
        }

        public IAsyncCommand ShiftActionCommand
        {
            get { return _shiftActionCommand ?? (_shiftActionCommand = new AsyncCommand(ExecuteShiftActionCommand)); }
        }

        /// <summary>
        /// Closes the flyout first. Navigation happens only in shift mode and when no earlier tap
        /// is still navigating.
        /// </summary>
        private async Task ExecuteShiftActionCommand()
        {
            Shell.Current.FlyoutIsPresented = false;
            if (ShiftModeEnabled && !ShiftActionClicked)
            {
                ShiftActionClicked = true;
                await Shell.Current.GoToAsync("CloseDaySession");                
                ShiftActionClicked = false;
            }
        }

        /// <summary>
        /// Copies the shift and login flags into the session's user settings when they exist. On a
        /// login message it builds ShiftCommand and runs it only if those settings now say logged
        /// in, so it is skipped when UserSettings is null. InitShiftButtons runs for every message.
        /// </summary>
        void ProcessShiftActiveMessage(ShiftActiveMessage message)
        {
            if (AppSession.UserSettings != null)
            {
                AppSession.UserSettings.ShiftActive = message.ShiftActive;
                AppSession.UserSettings.IsLoggedin = message.IsLoggedin;
            }
            //shift starting on login
            if (message.IsLoggedin)
            {
                ShiftCommand = new SyncCommand<bool>(isLoggedin =>
                {
                    //On login popup
                    if (isLoggedin)
                    {
                        ShiftPopupOnLogin();                        
                    }                    
                });
                if (AppSession.UserSettings?.IsLoggedin == true) ShiftExecute(AppSession.UserSettings.IsLoggedin);
            }

            InitShiftButtons();
        }

        public bool IsAustralia => _applicationSettings.Country == ApplicationCountry.Australia;

        /// <summary>
        /// Shell properties are UI objects, so the change is marshalled to the main thread.
        /// </summary>
        void Flyout(FlyoutMessage FlyoutEnabled)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (FlyoutEnabled.Enabled)
                {
                    Shell.Current.FlyoutBehavior = FlyoutBehavior.Flyout;
                }
                else
                {
                    Shell.Current.FlyoutBehavior = FlyoutBehavior.Disabled;
                }
            });
        }

        /// <summary>
        /// Takes shift mode from the session and then rebuilds the button-text command. The text
        /// becomes "END SHIFT" for an active shift, "START SHIFT" when shift mode is on but no
        /// shift is active, and empty otherwise. The command is then applied with the saved
        /// ShiftActive flag. The environment label is refreshed as well.
        /// </summary>
        public void InitShiftButtons()
        {
            ShiftModeEnabled = _appSession.ShiftModeEnabled;

            UpdateShiftButtons = new SyncCommand<bool>((Active) =>
            {
                if (Active)
                {
                    ShiftButtonText = "END SHIFT";
                }
                else if (ShiftModeEnabled)
                {
                    ShiftButtonText = "START SHIFT";
                }
                else
                {
                    ShiftButtonText = string.Empty;
                }
            });

            ShiftButtonsExecute(AppSession.UserSettings?.ShiftActive ?? false);

            IApplicationSettings appSettings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
            AppEnvironment = appSettings.Environment.ToString();
        }

        /// <summary>
        /// The command receives true only when the flag is set and the session also holds a current
        /// shift; for example, ShiftActive true with a null CurrentShift shows "START SHIFT". When
        /// the session is not in shift mode nothing runs, so the text keeps its previous value.
        /// </summary>
        public void ShiftButtonsExecute(bool ShiftActive)
        {
            Shift pendingShift = AppSession.CurrentShift;
            if (AppSession.ShiftModeEnabled && UpdateShiftButtons != null && UpdateShiftButtons.CanExecute(null))
            {
                RunOnUiThread(() =>
                {
                    UpdateShiftButtons.Execute(ShiftActive && pendingShift != null);
                });
            }
        }

        public void ShiftExecute(bool isLoggedin)
        {
            Shift pendingShift = AppSession.CurrentShift;
            if (AppSession.ShiftModeEnabled && ShiftCommand != null && ShiftCommand.CanExecute(null))
            {
                RunOnUiThread(() =>
                {
                    ShiftCommand.Execute(isLoggedin);
                });
            }
        }

        /// <summary>
        /// The assignment inside the call clears IsLoggedin in the user settings and stores that
        /// same false under the persisted "IsLoggedin" key, so the popup logic runs once per login.
        /// ShiftActive is then taken from whether a shift is open in shift mode. Only the active
        /// case refreshes the buttons, and InitShiftButtons does not call ShiftExecute, so this
        /// does not loop.
        /// </summary>
        async private void ShiftPopupOnLogin()
        {
            _persister.SetBooleanValue("IsLoggedin", AppSession.UserSettings.IsLoggedin = false);
            if (AppSession.CurrentShift != null && AppSession.ShiftModeEnabled)
            {
                AppSession.UserSettings.ShiftActive = true;
                InitShiftButtons();
            }
            else
            {
                AppSession.UserSettings.ShiftActive = false;
            }
        }

        public string SupportEmailForAU => "support@school-payments.example";

        /// <summary>
        /// Taken from the district feature flag "SupportWorkingHours"; it is empty when the flags
        /// are null or that flag is absent.
        /// </summary>
        public string SupportWorkingHours => AppSession.DistrictFeatureFlags?.FirstOrDefault(x => x.Flag == "SupportWorkingHours")?.Value ?? string.Empty;

        /// <summary>
        /// Outside Australia a fixed number is returned; in Australia the number comes from the
        /// "SupportPhoneNumber" district flag and is empty when that flag is missing.
        /// </summary>
        public string SupportPhone
        {
            get
            {
                if (!IsAustralia)
                {
                    return "(800) 555-0100";
                }
                return AppSession.DistrictFeatureFlags?.FirstOrDefault(x => x.Flag == "SupportPhoneNumber")?.Value ?? string.Empty;
            }
        }

        public string AppVersion => _platformInfo?.GetAppVersion();

        /// <summary>
        /// Runs base initialization first, then reads the current orientation, falling back to
        /// Landscape when no orientation service is held.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            DeviceOrientation = _deviceOrientation?.GetOrientation() ?? DeviceOrientation.Landscape;
        }

        public DeviceOrientation DeviceOrientation
        {
            get => _currentDeviceOrientation;
            set => SetProperty(ref _currentDeviceOrientation, value);
        }

        /// <summary>
        /// MainDisplayInfo.Width is in pixels. For example, a width of 2560 forces Landscape even
        /// when the message reports portrait, while a width of 1080 uses the message's orientation
        /// as given.
        /// </summary>
        internal void OnOrientationChanged(OrientationChangedMessage obj)
        {
            // Screens wider than 2500 are treated as landscape; otherwise the orientation reported by the platform is used.

            DeviceOrientation = DeviceDisplay.MainDisplayInfo.Width > 2500 ? DeviceOrientation.Landscape : obj.Orientation;
        }

        public ITicketList<TicketListItem> TicketList => _ticketList;

        IBasketService<ITicketList<TicketListItem>> BasketService { get; }

        /// <summary>
        /// The cash drawer entry is hidden when the saved printer type exactly matches the
        /// description of either of the two listed printer types; the comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public bool CashDrawerVisible =>
            !string.Equals(AppSession.UserSettings.PrinterType, PrinterList.Datecs.ToDescription()) &&
            !string.Equals(AppSession.UserSettings.PrinterType, PrinterList.Sunmi.ToDescription());

        public IAsyncCommand OpenCashDrawerCommand
        {
            get
            {
                return _openCashDrawerCommand ?? (_openCashDrawerCommand = new AsyncCommand(ExecuteOpenCashDrawerCommand));
            }
        }

        /// <summary>
        /// Returns silently when no receipt printer provider is registered or the printer is
        /// unavailable. The drawer opening is recorded through the product service before the
        /// drawer is opened, so a failed record shows an error and the drawer stays shut.
        /// </summary>
        async Task ExecuteOpenCashDrawerCommand()
        {
            IReceiptPrinterProvider receiptPrinterProvider = TinyIoCContainer.Current.TryResolve(out IReceiptPrinterProvider receiptPrinter) ? receiptPrinter : null;           

            if (!await (receiptPrinterProvider?.PrinterAvailable() ?? Task.FromResult(false)))
            {
                return;
            }

            if (_productService.RecordOpenCashDrawer(null, null, null))
            {
                await receiptPrinterProvider.OpenCashDrawer();
            }
            else
            {
                await _dialogService.AlertAsync("Connection failed. Please try again.", "Unexpected error", "OK");
            }
        }
    }
}
