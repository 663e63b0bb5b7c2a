/*
 * Backs a settings screen. It loads saved user settings into bindable selection lists, checks the
 * user's choices, and writes them back to persistent storage and to the shared session. Initialize
 * fills menu, home-page, store, card-reader, auto-print and sales-tag options from
 * AppSession.UserSettings and the injected reader list, and hooks each option's callback so that
 * IsValid is re-raised. Bluetooth scanning, connecting and device selection share the Devices
 * collection and the ScanningDevices flag through the bluetooth service's arrival event.
 * SaveSettingsCommand runs permission, validity, home-page and shift-mode checks, builds a new
 * UserSettings, persists it, registers hardware and navigates to the preferred home route.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;
using Xamarin.Forms;
using Xamarin.Essentials;
using DeviceInfo = Xamarin.Essentials.DeviceInfo;
using TinyIoC;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Messaging.Messages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Collections;
using SELROZO.Anywhere.ViewModels.Models;
using SELROZO.Anywhere.Common.Messages;
using CALNOREN.Card.Reader.Core.Interfaces;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Holds every editable setting as a bindable property. Many setters pass the new value to
    /// SetPersister straight away under a key built from the property name and the current user id,
    /// while lists and shift-related values are only stored by SaveSettingsCommand.
    /// </summary>
    public class SettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// Evaluates to "CardReaderOptions". It is the property-changed name for CardReaderOptions,
        /// and it is also the case label SaveSettingsItem matches when the selected reader is
        /// persisted.
        /// </summary>
        private const string CardReaderOptionsKey = nameof(CardReaderOptions);
        private readonly IBluetoothService _bluetoothService;
        private readonly List<SupportedCardReader> _readers;
        private readonly IStoreService _storeService;
        private bool _allowOversell;
        private bool _closeDayBlindCount;
        private IAsyncCommand _clearStoreSearchCommand;
        private IAsyncCommand _closeCommand;
        private AsyncCommand _closeLocationPopupCommand;
        private bool _closeVisible;
        private IAsyncCommand _connectCommand;
        private ICommand _deviceOpenCommand;
        private bool _devicePopupOpen;
        private bool _displayFeaturedItems;
        private bool _enableAlwaysStockOption;
        private bool _enableAutoPrinting;
        private bool _enableReceipt;
        private bool _enableTicketList;
        private bool _enableTicketListWarning;
        private bool _firstTime;
        private string _freeText;
        private IIoCProvider _iocProvider;
        private bool _isStoreSearchTextVisible;
        private int _numReceiptsToAutoPrint;
        private string _printerType;
        private bool _recordLocationEnabled;
        private string _salesTagOption;
        private AsyncCommand _saveLocationCommand;
        private IAsyncCommand _saveSettingsCommand;
        private IAsyncCommand _cancelCommand;
        private ICommand _scanCommand;
        private bool _scannerExists;
        private IAsyncCommand<ToggledEventArgs> _scannerToggledCommand;
        private bool _scanningDevices;
        private IAsyncCommand _searchStoreCommand;
        private CardReaderDevice _selectedDevice;
        private AsyncCommand<SelectedItemChangedEventArgs> _selectionChangedCommand;
        private bool _shiftModeEnabled;
        private bool _showAllStudentsInProduct;
        private bool _showDefaultHome;
        private bool _showDefaultStores;
        private decimal _signatureFloor;
        private bool _singleActionModeEnabled;
        private string _storeSearchText;
        private string _questTerminalId;
        private string _questTerminalApiKey;

        /// <summary>
        /// Each option collection starts out empty, so the bound lists show nothing until
        /// Initialize replaces them through their setters.
        /// </summary>
        private AutoPrintSelectionObservableCollection _autoPrintOptions =
            new AutoPrintSelectionObservableCollection();

        private CardReaderObservableCollection _cardReaderOptions = new CardReaderObservableCollection();
        private ObservableCollection<CardReaderDevice> _devices = new ObservableCollection<CardReaderDevice>();
        private ObservableCollection<SideMenuModel> _menuOptions = new ObservableCollection<SideMenuModel>();

        private SideMenuObservableCollection _preferredHomeOptions = new SideMenuObservableCollection();

        private SalesTagSelectionObservableCollection _salesTagOptions = new SalesTagSelectionObservableCollection();
        private string _scannerName = "";
        private StoreObservableCollection _storeOptions = new StoreObservableCollection();
        private StoreObservableCollection _stores = new StoreObservableCollection();
        /// <summary>
        /// Replaced with a fresh instance on every successful save, and that instance then becomes
        /// AppSession.UserSettings, so the view model and the session share one object after a
        /// save.
        /// </summary>
        public UserSettings Settings = new UserSettings();

        /// <summary>
        /// Resolves application settings from the container on every read instead of caching them.
        /// </summary>
        public bool IsDemoMode =>
            TinyIoCContainer.Current.Resolve<IApplicationSettings>().Environment == ApplicationEnvironment.Demo;

        /// <summary>
        /// Subscribes to the bluetooth service's device-arrival event here, and ShutDown removes
        /// the handler. If a reader provider is registered and already has a current device,
        /// Devices starts with that device marked selected and its live connection state; otherwise
        /// Devices stays empty until a scan.
        /// </summary>
        public SettingsViewModel(IIoCProvider iocProvider, IBluetoothService bluetoothService,
            List<SupportedCardReader> readers, IStoreService storeService)
        {
            _iocProvider = iocProvider;
            _readers = readers;
            _storeService = storeService;

            _bluetoothService = bluetoothService;
            // Arrival is asynchronous, so scan results reach the view only through this handler,
            // which replaces Devices.
            _bluetoothService.OnBluetoothDevicesArrived += BluetoothDevicesArrived;
            // Returns early without error when no reader provider is registered or it has no
            // current device, because there is nothing to pre-list.
            if (!TinyIoCContainer.Current.TryResolve<IReaderProvider>(out var cardReader))
                return;
            if (cardReader.CurrentDevice == null)
                return;
            _devices.Add(new CardReaderDevice
            {
                Device = cardReader.CurrentDevice, IsConnected = cardReader.IsConnected(), IsSelected = true
            });
        }

        /// <summary>
        /// Turning this flag on or off clears the selection on both StoreOptions and Stores, and
        /// reloads ShiftModeEnabled from the session. Setting the same value returns before any of
        /// this happens, so a repeated assignment keeps the store choices.
        /// </summary>
        public bool ShowDefaultStores
        {
            get => _showDefaultStores;
            set
            {
                if (value == _showDefaultStores)
                    return;

                SetProperty(ref _showDefaultStores, value);

                // Both collections are cleared because Stores may be a filtered or reordered copy
                // that holds the same StoreModel instances as StoreOptions.
                StoreOptions.ForEach(x => { x.IsSelected = false; });
                Stores.ForEach(x => { x.IsSelected = false; });
                ShiftModeEnabled = AppSession.ShiftModeEnabled;
            }
        }

        /// <summary>
        /// Null when ScannerService is null or no scanner is registered. The scanner toggle uses
        /// this value to choose between unregistering and opening the configuration modal.
        /// </summary>
        public IBarcodeScanner RegisteredScanner => ScannerService?.RegisteredScanner;
        public ObservableCollection<CardReaderDevice> Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public CardReaderDevice SelectedDevice
        {
            get => _selectedDevice;
            set => SetProperty(ref _selectedDevice, value);
        }

        public bool IsStoreSearchTextVisible
        {
            get => _isStoreSearchTextVisible;
            set => SetProperty(ref _isStoreSearchTextVisible, value);
        }

        public string StoreSearchText
        {
            get => _storeSearchText;
            set => SetProperty(ref _storeSearchText, value);
        }

        public decimal SignatureFloor
        {
            get => _signatureFloor;
            // The value stored is whatever SetPersister returns for the new amount. The key has no
            // user id, unlike most other persisted settings here.
            set => SetProperty(ref _signatureFloor, value.SetPersister(nameof(SignatureFloor)));
        }

        public bool EnableTicketList
        {
            get => _enableTicketList;
            set
            {
                SetProperty(ref _enableTicketList, value);
                // Persists after the field is set. The key appends the user id, so for user 42 it
                // is "EnableTicketList42", and each user on the device keeps a separate value.
                EnableTicketList.SetPersister($"{nameof(EnableTicketList)}{AppSession.UserSettings.UserId}");
            }
        }

        public string PrinterType
        {
            get => _printerType;
            set
            {
                SetProperty(ref _printerType, value);
                PrinterType.SetPersister($"{nameof(PrinterType)}{AppSession.UserSettings.UserId}");
                OnPropertyChanged(nameof(PrinterType));
            }
        }

        /// <summary>
        /// Builds a new list on every read. Only the first entry depends on the platform: the
        /// Stardust description on iOS and the Socketmobile description elsewhere, followed by four
        /// fixed model names.
        /// </summary>
        public IList<string> PrinterLists
        {
            get
            {
                string printer;
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    printer = PrinterList.Stardust.ToDescription();
                }
                else
                {
                    printer = PrinterList.Socketmobile.ToDescription();
                }

                // When the selected string equals the Socketmobile or Stardust description,
                // hardware registration uses StarPRNT; any other entry, including these four
                // names, registers as Zebra.
                return new List<string> {printer, "mPop", "TSP143", "TSP650", "SM-T300"};
            }
        }

        public bool EnableReceipt
        {
            get => _enableReceipt;
            set
            {
                SetProperty(ref _enableReceipt, value);

                // Saved per user, as with the other toggles.
                EnableReceipt.SetPersister($"{nameof(EnableReceipt)}{AppSession.UserSettings.UserId}");

                // Turning receipts off forces auto printing off, which also persists that flag and
                // re-raises IsValid. Turning receipts on leaves auto printing unchanged.
                if (!value)
                {
                    EnableAutoPrinting = false;
                }
            }
        }

        public bool EnableAutoPrinting
        {
            get => _enableAutoPrinting;
            set
            {
                SetProperty(ref _enableAutoPrinting, value);
                // The key prefix is "EnableAutoPrint" rather than the property name, which matches
                // the UserSettings.EnableAutoPrint field read in Initialize.
                EnableAutoPrinting.SetPersister($"EnableAutoPrint{AppSession.UserSettings.UserId}");
                // Re-raised because IsValid requires an auto-print count only while auto printing
                // is on.
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool EnableAlwaysStockOption
        {
            get => _enableAlwaysStockOption;
            set
            {
                SetProperty(ref _enableAlwaysStockOption, value);
                EnableAlwaysStockOption.SetPersister($"{nameof(EnableAlwaysStockOption)}{AppSession.UserSettings.UserId}");
            }
        }

        public int NumReceiptsToAutoPrint
        {
            get => _numReceiptsToAutoPrint;
            set => SetProperty(ref _numReceiptsToAutoPrint, value);
        }

        /// <summary>
        /// Read-only: the ticket-list option is shown on every device idiom except tablets.
        /// </summary>
        public bool ShowTicketListOption =>
            Device.Idiom != TargetIdiom.Tablet;

        public ObservableCollection<SideMenuModel> MenuOptions
        {
            get => _menuOptions;
            set
            {
                SetProperty(ref _menuOptions, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public SideMenuObservableCollection PreferredHomeOptions
        {
            get => _preferredHomeOptions;
            set
            {
                SetProperty(ref _preferredHomeOptions, value);
                RaisePropertyChanged(nameof(IsValid));
                // ShowDefaultHome is only re-announced here; its value itself is set separately by
                // Initialize and AlterPreferredItems.
                RaisePropertyChanged(nameof(ShowDefaultHome));
            }
        }

        public StoreObservableCollection StoreOptions
        {
            get => _storeOptions;
            set
            {
                SetProperty(ref _storeOptions, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public StoreObservableCollection Stores
        {
            get => _stores;
            set
            {
                SetProperty(ref _stores, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public CardReaderObservableCollection CardReaderOptions
        {
            get => _cardReaderOptions;
            set
            {
                // Passes the shared key as the property name, so listeners receive the same name
                // that SetSelectedDevice raises after editing a reader's Bluetooth name.
                SetProperty(ref _cardReaderOptions, value, CardReaderOptionsKey);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public AutoPrintSelectionObservableCollection AutoPrintOptions
        {
            get => _autoPrintOptions;
            set
            {
                SetProperty(ref _autoPrintOptions, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public SalesTagSelectionObservableCollection SalesTagOptions
        {
            get => _salesTagOptions;
            set
            {
                SetProperty(ref _salesTagOptions, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool SingleActionModeEnabled
        {
            get => _singleActionModeEnabled;
            set
            {
                SetProperty(ref _singleActionModeEnabled, value);
                SingleActionModeEnabled.SetPersister($"{nameof(SingleActionModeEnabled)}{AppSession.UserSettings.UserId}");
            }
        }

        public bool EnableTicketListWarning
        {
            get => _enableTicketListWarning;
            set
            {
                SetProperty(ref _enableTicketListWarning, value);
                EnableTicketListWarning.SetPersister($"{nameof(EnableTicketListWarning)}{AppSession.UserSettings.UserId}");
            }
        }

        public bool RecordLocationEnabled
        {
            get => _recordLocationEnabled;
            set
            {
                SetProperty(ref _recordLocationEnabled, value);
                RecordLocationEnabled.SetPersister($"{nameof(RecordLocationEnabled)}{AppSession.UserSettings.UserId}");
                // Also written straight into the live session settings, so this flag takes effect
                // before Save is pressed.
                AppSession.UserSettings.RecordLocationEnabled = value;
                // IsValid depends on this flag because a sales-tag choice is checked only while
                // location recording is on.
                RaisePropertyChanged(() => IsValid);
            }
        }

        public string QuestTerminalId
        {
            get => _questTerminalId;
            // Each keystroke re-evaluates IsValid, which inspects these two values when a Quest
            // reader is chosen.
            set { SetProperty(ref _questTerminalId, value); RaisePropertyChanged(() => IsValid); }
        }

        public string QuestTerminalApiKey
        {
            get => _questTerminalApiKey;
            set { SetProperty(ref _questTerminalApiKey, value); RaisePropertyChanged(() => IsValid); }
        }

        /// <summary>
        /// Returns false only when a preferred home is selected, at least one menu and one card
        /// reader are selected, any needed auto-print and sales-tag choices are made, a Quest
        /// reader is selected, and its API key or terminal id is empty. In every other combination,
        /// including missing selections, it returns true. Example: a home page, Store and a Quest
        /// reader are selected, auto printing and location recording are off, and the terminal id
        /// is blank, so the result is false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Uses a null-conditional because PreferredHomeOptions can be read before
                // Initialize assigns it.
                var hasSelectedPreferredHome = PreferredHomeOptions?.FirstOrDefault(x => x.IsSelected) != null;
                if (hasSelectedPreferredHome &&
                    MenuOptions.Any(x => x.IsSelected) &&
                    CardReaderOptions.Any(x => x.IsSelected) &&
                    (!EnableAutoPrinting || AutoPrintOptions.Any(x => x.IsSelected)) &&
                    (!RecordLocationEnabled || SalesTagOptions.Any(x => x.IsSelected)) &&
                    CardReaderOptions.Any(x => x.IsSelected && x.IsQuest))
                    return !string.IsNullOrEmpty(QuestTerminalApiKey) && !string.IsNullOrEmpty(QuestTerminalId);

                // Reached whenever any condition above fails.
                return true;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the remote configuration value "allow_in_person"
        /// arrives. Because GetCurrentMenuItems reads this property, each menu rebuild fetches it
        /// again. Without a registered configuration service the result is false.
        /// </summary>
        public bool InPersonEnabled
        {
            get
            {
                if (TinyIoCContainer.Current.TryResolve<IRemoteConfigurationService>(
                        out var rcs)) return AsyncHelper.RunSync(() => rcs.GetAsync<bool>("allow_in_person"));

                return false;
            }
        }

        /// <summary>
        /// Null when there are no user settings or no POS location, for example after the location
        /// popup is closed.
        /// </summary>
        public string SalesTagDisplayText => AppSession.UserSettings?.POSLocation?.SalesTagDisplayText;

        /// <summary>
        /// True only when the option named "Free Text" is selected. An empty option list gives
        /// false.
        /// </summary>
        public bool IsFreeTextOptionSelected
        {
            get
            {
                if (SalesTagOptions.Count <= 0)
                    return false;
                // The option is found by its display name, which GetSalesTagOptions supplies.
                return SalesTagOptions.Where(x => x.Name.Equals("Free Text")).FirstOrDefault().IsSelected;
            }
        }

        public string FreeText
        {
            get => _freeText;
            set => SetProperty(ref _freeText, value);
        }

        public bool FirstTime
        {
            get => _firstTime;
            set => SetProperty(ref _firstTime, value);
        }

        public bool CloseVisible
        {
            get => _closeVisible;
            set => SetProperty(ref _closeVisible, value);
        }

        public bool ShowDefaultHome
        {
            get => _showDefaultHome;
            set => SetProperty(ref _showDefaultHome, value);
        }

        public bool DisplayFeaturedItems
        {
            get => _displayFeaturedItems;
            set
            {
                SetProperty(ref _displayFeaturedItems, value);
                DisplayFeaturedItems.SetPersister($"{nameof(DisplayFeaturedItems)}{AppSession.UserSettings.UserId}");
            }
        }

        public bool DevicePopupOpen
        {
            get => _devicePopupOpen;
            set => SetProperty(ref _devicePopupOpen, value);
        }

        /// <summary>
        /// Created lazily on first access and cached; every later access returns the same command,
        /// as with the other command properties.
        /// </summary>
        public ICommand DeviceOpenCommand =>
            _deviceOpenCommand ?? (_deviceOpenCommand = new Command(() => { DevicePopupOpen = !DevicePopupOpen; }));

        public IAsyncCommand CloseCommand
        {
            get
            {
                // Stops any running scan before navigating back, so no arrival event updates
                // Devices after the screen is left.
                return _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
                {
                    ScanningDevices = false;
                    _bluetoothService.StopBluetoothScan();
                    await NavigateBack();
                }));
            }
        }

        public bool ScanningDevices
        {
            get => _scanningDevices;
            set => SetProperty(ref _scanningDevices, value);
        }

        /// <summary>
        /// Clears the old results first and sets ScanningDevices. If Bluetooth permission is
        /// already held, the scan starts at once; otherwise it starts only when the permission
        /// request is granted.
        /// </summary>
        public ICommand ScanCommand
        {
            get
            {
                return _scanCommand ?? (_scanCommand = new AsyncCommand(async () =>
                {
                    ScanningDevices = true;
                    // Clearing before the scan ensures the list never mixes stale and new devices;
                    // BluetoothDevicesArrived later replaces the whole collection.
                    Devices.Clear();

                    // The already-granted path skips the prompt and returns straight after
                    // starting the scan.
                    if (CALNOREN.Card.Reader.Platform.Permissions.HasBluetoothPermission())
                    {
                        StartScanning();
                        return;
                    }

                    // When the request is refused, no scan starts and no message is shown.
                    var permissionGranted = await CALNOREN.Card.Reader.Platform.Permissions.RequestBluetoothPermissionAsync();

                    if (permissionGranted)
                    {
                        StartScanning();
                    }
                }));
            }
        }

        /// <summary>
        /// Connects the selected Bluetooth device and shows the result in an alert. On success it
        /// registers the device as a "C2X/C3X" reader with a printer type derived from PrinterType,
        /// marks only this device as connected, and selects the "C2X/C3X" reader option with the
        /// device's name.
        /// </summary>
        public IAsyncCommand ConnectCommand
        {
            get
            {
                return _connectCommand ?? (_connectCommand = new AsyncCommand(async () =>
                {
                    var device = SelectedDevice;
                    // Returns without feedback when nothing is selected or the selection has no
                    // underlying device.
                    if (device?.Device == null)
                        return;

                    // After 30 seconds the registered callback clears ScanningDevices even if the
                    // connect call has not yet returned.
                    var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(30));
                    timeout.Token.Register(() => { ScanningDevices = false; });

                    ScanningDevices = true;
                    // ScanningDevices stays true for the whole attempt, so the view can show
                    // progress.
                    var connected = await _bluetoothService.ConnectBluetoothDevice(device.Device);
                    DialogService.Alert(
                        connected
                            ? "Connected successfully to the device."
                            : "There was an error connecting to the device.");
                    // On failure the alert has already been shown, so the method only clears the
                    // busy flag and stops.
                    if (!connected)
                    {
                        ScanningDevices = false;
                        return;
                    }

                    device.IsConnected = true;

                    // Zebra is the default. Only the Socketmobile or Stardust descriptions switch
                    // to StarPRNT, the same mapping SaveSettingsCommand uses.
                    var printerType = SELROZO.Anywhere.Common.PrinterType.Zebra;

                    if (string.Equals(PrinterType, PrinterList.Socketmobile.ToDescription()) ||
                        string.Equals(PrinterType, PrinterList.Stardust.ToDescription()))
                    {
                        printerType = SELROZO.Anywhere.Common.PrinterType.StarPRNT;
                    }

                    // Registers the device as a Bluetooth reader named "C2X/C3X"; the same name is
                    // matched in CardReaderOptions below.
                    new Registration().RegisterUserHardware(new CardReader
                    {
                        Name = "C2X/C3X", Device = device.Device, BluetoothName = device.Device.Name, IsBluetooth = true
                    }, printerType);

                    // The provider is read after registration so that its current device, if
                    // present, replaces the scan entry's device in the list.
                    TinyIoCContainer.Current.TryResolve<IReaderProvider>(out var cardReader);
                    // Every other device is shown as disconnected, so at most one device carries
                    // the connected mark.
                    Devices.ForEach(d => { d.IsConnected = false; });
                    var index = Devices.IndexOf(device);
                    if (index >= 0)
                    {
                        Devices[index].IsConnected = true;
                        // Falls back to the scanned device when no provider or current device is
                        // available.
                        Devices[index].Device = cardReader?.CurrentDevice ?? device?.Device;
                    }

                    // Matched by exact name. When no option has that name, the reader selection is
                    // left unchanged.
                    var option = CardReaderOptions.FirstOrDefault(x => x.Name?.Equals("C2X/C3X") ?? false);
                    if (option != null)
                    {
                        var i = CardReaderOptions.IndexOf(option);

                        // Uses the device's DeviceName here, while SetSelectedDevice writes the
                        // device's ToString() text into the same field.
                        CardReaderOptions[i].BluetoothName = device.DeviceName;
                        // Chained assignment: both IsSelected and IsBluetooth become true.
                        CardReaderOptions[i].IsSelected = CardReaderOptions[i].IsBluetooth = true;
                    }

                    await RaisePropertyChanged(() => Devices);
                    ScanningDevices = false;
                    // Called as the last step, after the flag is cleared and the list change has
                    // been raised.
                    device.AddDevice();
                }));
            }
        }

        /// <summary>
        /// Forwards list selection to SetSelectedDevice. A null argument, or an item that is not a
        /// CardReaderDevice, becomes null, which deselects every device.
        /// </summary>
        public AsyncCommand<SelectedItemChangedEventArgs> SelectionChangedCommand
        {
            get
            {
                return _selectionChangedCommand ?? (_selectionChangedCommand =
                    new AsyncCommand<SelectedItemChangedEventArgs>(async selectedItemChangedEventArgs =>
                    {
                        // The safe cast keeps a wrong item type from throwing; it is handled as
                        // "no selection".
                        var selectedDevice = selectedItemChangedEventArgs?.SelectedItem as CardReaderDevice;
                        await SetSelectedDevice(selectedDevice);
                    }));
            }
        }

        /// <summary>
        /// Rebuilds Stores from StoreOptions. With search text it keeps stores whose names contain
        /// the text, ignoring case; without text it keeps all stores. Selected stores come first in
        /// both cases.
        /// </summary>
        public IAsyncCommand SearchStoreCommand
        {
            get
            {
                return _searchStoreCommand ?? (_searchStoreCommand = new AsyncCommand(async () =>
                {
                    Stores.Where(x => x.IsSelected).ForEach(x =>
                    {
                        var storeOption = StoreOptions.Where(y => y.StoreId == x.StoreId).SingleOrDefault();
                        if (storeOption != null)
                        {
                            x = storeOption;
                        }
                    });
                    IEnumerable<StoreModel> stores;
                    // Whitespace-only text counts as empty, so all stores are listed.
                    if (!string.IsNullOrWhiteSpace(StoreSearchText))
                        stores = StoreOptions
                            .Where(x => x.StoreName.ToLower().Contains(StoreSearchText.ToLower()))
                            .OrderByDescending(x => x.IsSelected);
                    else
                        stores = StoreOptions.OrderByDescending(x => x.IsSelected);

                    // Creates a new collection object, so the setter raises the change and
                    // IsValid.
                    Stores = new StoreObservableCollection(stores);
                }));
            }
        }

        /// <summary>
        /// Only empties the text. The store list keeps its current filter until SearchStoreCommand
        /// runs again.
        /// </summary>
        public IAsyncCommand ClearStoreSearchCommand
        {
            get
            {
                return _clearStoreSearchCommand ?? (_clearStoreSearchCommand = new AsyncCommand(async () =>
                {
                    StoreSearchText = "";
                }));
            }
        }

        /// <summary>
        /// Saves the settings. It copies the Quest fields, stops scanning, checks permissions and
        /// validity, enforces the home-page and shift-mode rules, and only then builds and stores
        /// the new UserSettings. Each check that fails returns before anything is persisted.
        /// </summary>
        public IAsyncCommand SaveSettingsCommand
        {
            get
            {
                return _saveSettingsCommand ?? (_saveSettingsCommand = new AsyncCommand(async () =>
                {
                    // Terminal id and key go onto the option only when the option named "Quest" is
                    // a selected Quest reader, so they travel with the reader when it is cast into
                    // Settings.CardReader.
                    var questReader = CardReaderOptions.FirstOrDefault(x => x.Name?.Equals("Quest") ?? false);
                    if (questReader != null && questReader.IsQuest && questReader.IsSelected)
                    {
                        questReader.TerminalID = QuestTerminalId;
                        questReader.QuestAPIKey = QuestTerminalApiKey;
                    }
                    // Scanning stops even when a later check ends the save early.
                    _bluetoothService.StopBluetoothScan();
                    // Microphone permission is needed for the "C2X/C3X" and "Rambler" readers. A
                    // Bluetooth reader also needs location-when-in-use permission. Any denial ends
                    // the save without a message.
                    var cardReader = CardReaderOptions.FirstOrDefault(x =>
                        (x.Name == "C2X/C3X" || x.Name == "Rambler") && x.IsSelected);
                    if (cardReader != null)
                    {
                        var micPermissionStatus =
                            await CheckPermissionAsync(new Permissions.Microphone());
                        if (micPermissionStatus != PermissionStatus.Granted)
                            return;
                        if (cardReader.IsBluetooth)
                        {
                            var locationPermissionStatus =
                                await CheckPermissionAsync(new Permissions.LocationWhenInUse());
                            if (locationPermissionStatus != PermissionStatus.Granted)
                                return;
                        }
                    }

                    // An invalid form ends the save without a message; the view can bind to
                    // IsValid to show why.
                    if (!IsValid)
                        return;

                    // Read before the checks below, and later stored as PreferredHomeItem.
                    var preferredHome =
                        PreferredHomeOptions.FirstOrDefault(x => x.IsSelected == true);

                    // Passes only when some selected menu item has the same name as the preferred
                    // home. With no preferred home the lambda is always false, so the warning is
                    // shown with an empty name. This check ensures PreferredHomeItem is non-null
                    // for the navigation at the end.
                    if (!MenuOptions.Any(x =>
                        preferredHome != null && x.IsSelected == true && x.MenuName == preferredHome.MenuName))
                    {
                        await DialogService.AlertAsync(
                            $"Default home page must be one of your enabled menu items.  Please check {preferredHome?.MenuName} " +
                            "in the enabled menu items.", "Warning");
                        return;
                    }

                    // Shift mode can change only when the user is an admin and no shift is active.
                    // In either blocked case the toggle returns to the session value and the save
                    // stops.
                    if (ShiftModeEnabled != AppSession.ShiftModeEnabled)
                    {
                        if (!AppSession.UserSettings.IsAdmin)
                        {
                            await DialogService.AlertAsync(
                                "Shift Mode can only be enabled or disabled by a Store or District Administrator. Please login as an administrator to change this setting.",
                                "Note");
                            ShiftModeEnabled = AppSession.ShiftModeEnabled;
                            return;
                        }

                        // Both conditions are required: the settings flag alone, or a current
                        // shift alone, does not block.
                        if (AppSession.UserSettings.ShiftActive && AppSession.CurrentShift != null)
                        {
                            await DialogService.AlertAsync("Please end the active shift to change this setting.",
                                "Note");
                            ShiftModeEnabled = AppSession.ShiftModeEnabled;
                            return;
                        }
                    }

                    // Disabling the Store menu item, whose type is ProductCatalog, is blocked
                    // during an active shift, and the item is re-checked. Otherwise it forces
                    // shift mode off in both the session and the toggle.
                    if (MenuOptions.Any(x =>
                        x.IsSelected == false && x.MenuNavigationType == MenuNavigationType.ProductCatalog))
                    {
                        if (AppSession.UserSettings.ShiftActive && AppSession.CurrentShift != null)
                        {
                            await DialogService.AlertAsync("Please end the active shift to change this setting.",
                                "Note");
                            // Re-selects the item in place, which also runs its callback and
                            // re-evaluates IsValid and the home options.
                            MenuOptions.Where(x => x.MenuNavigationType == MenuNavigationType.ProductCatalog)
                                .FirstOrDefault().IsSelected = true;
                            return;
                        }

                        AppSession.ShiftModeEnabled = false;
                        ShiftModeEnabled = AppSession.ShiftModeEnabled;
                    }

                    // Written to the session before Settings is built, while the other session
                    // fields are written only after persistence.
                    AppSession.SignatureFloor = SignatureFloor;
                    // Fields not edited on this screen (user id, terms flag, token, admin flag,
                    // POS location) are copied from the current session so that replacing
                    // AppSession.UserSettings keeps them. The card reader is the first selected
                    // option cast to CardReader. A missing auto-print choice saves as 1.
                    Settings = new UserSettings
                    {
                        UserId = AppSession.UserSettings.UserId,
                        HasShownTerms = AppSession.UserSettings.HasShownTerms,
                        EnabledNavigationMenuItems = MenuOptions.Where(x => x.IsSelected),
                        PreferredHomeItem = preferredHome,
                        DefaultStores = StoreOptions.Where(x => x.IsSelected),
                        CardReader = (CardReader) CardReaderOptions.FirstOrDefault(x => x.IsSelected),
                        EnableTicketList = EnableTicketList,
                        SsoToken = AppSession.UserSettings.SsoToken,
                        EnableReceipt = EnableReceipt,
                        EnableAutoPrint = EnableAutoPrinting,
                        EnableAlwaysStockOption = EnableAlwaysStockOption,
                        NumReceiptsToAutoPrint = AutoPrintOptions.FirstOrDefault(x => x.IsSelected)?.Name ?? 1,
                        SingleActionModeEnabled = SingleActionModeEnabled,
                        ShiftModeEnabled = ShiftModeEnabled,
                        ShowAllStudentsInInvoice = ShowAllStudentsInInvoice,
                        ShowAllStudentsInProduct = ShowAllStudentsInProduct,
                        ShiftActive = AppSession.UserSettings.ShiftActive || AppSession.CurrentShift != null,
                        IsAdmin = AppSession.UserSettings.IsAdmin,
                        EnableTicketListWarning = EnableTicketListWarning,
                        DisplayFeaturedItems = DisplayFeaturedItems,
                        RecordLocationEnabled = RecordLocationEnabled,
                        POSLocation = AppSession.UserSettings.POSLocation,
                        PrinterType = PrinterType,
                        SalesTagOption = SalesTagOptions.FirstOrDefault(x => x.IsSelected)?.Name,
                        AllowOversell = AllowOversell
                    };

                    // Runs only when the printer choice differs from the one in the session, so
                    // saving an unchanged printer does not add it again.
                    if (PrinterType != AppSession.UserSettings.PrinterType)
                    {
                        PrinterType.AddDevice();
                    }

                    InitShiftButtons();
                    // The values from here on are stored at save time rather than in their
                    // property setters. Only the student-product flag, menu items and sales tag
                    // get per-user keys; oversell, blind count, shift mode and invoice students do
                    // not.
                    Persister.SetBooleanValue(nameof(AllowOversell), Settings.AllowOversell);
                    Persister.SetBooleanValue("EnableCloseDayBlindCount", CloseDayBlindCount);
                    Persister.SetBooleanValue(nameof(ShiftModeEnabled), Settings.ShiftModeEnabled);
                    Persister.SetBooleanValue(nameof(ShowAllStudentsInInvoice), Settings.ShowAllStudentsInInvoice);
                    // The key is the property name followed by the user id, e.g.
                    // "ShowAllStudentsInProduct42".
                    Persister.SetBooleanValue(nameof(ShowAllStudentsInProduct) + AppSession.UserSettings.UserId,
                        Settings.ShowAllStudentsInProduct);
                    Persister.SetValue(nameof(Settings.EnabledNavigationMenuItems) + AppSession.UserSettings.UserId,
                        Settings.EnabledNavigationMenuItems);
                    Persister.SetValue(nameof(Settings.SalesTagOption) + AppSession.UserSettings.UserId,
                        SalesTagOptions.FirstOrDefault(x => x.IsSelected));
                    // Persists the selected card reader through the shared key, after the Quest
                    // fields were copied onto it.
                    SaveSettingsItem(CardReaderOptionsKey);
                    // From here on the session holds the new settings object, and the navigation
                    // below reads PreferredHomeItem from it.
                    AppSession.UserSettings = Settings;
                    AppSession.ShiftModeEnabled = Settings.ShiftModeEnabled;
                    AppSession.ShowAllStudentsInInvoice = Settings.ShowAllStudentsInInvoice;
                    AppSession.AllowOversell = Settings.AllowOversell;
                    AppSession.CloseDayBlindCount = CloseDayBlindCount;
                    // Same printer-type mapping as ConnectCommand: Socketmobile or Stardust give
                    // StarPRNT, anything else gives Zebra.
                    var printerType = SELROZO.Anywhere.Common.PrinterType.Zebra;

                    if (string.Equals(PrinterType, PrinterList.Socketmobile.ToDescription()) ||
                        string.Equals(PrinterType, PrinterList.Stardust.ToDescription()))
                    {
                        printerType = SELROZO.Anywhere.Common.PrinterType.StarPRNT;
                    }

                    // Registers the reader that was just saved, which may be null when no option
                    // is selected.
                    new Registration().RegisterUserHardware(Settings.CardReader, printerType);

                    // The hint appears only on the first-run save, before navigation.
                    if (FirstTime)
                        await DialogService.AlertAsync(
                            "If you need to change your settings in the future use the side menu and tap Settings.",
                            "Info");

                    // The flyout is refreshed, then after a short pause enabled, and the ticket
                    // list is told to update, all before any navigation.
                    await PublishAsync(new FlyoutRefreshMessage(this));

                    // A fixed 100 ms wait between the refresh message and enabling the flyout.
                    await Task.Delay(100);

                    EnableFlyout(true);
                    await PublishAsync(new TicketListUpdateMessage(this));
                    var currentItem = Shell.Current.CurrentItem;
                    // When the current shell item has several tabs, the app first moves to the
                    // home route and pops each tab's stack to its root.
                    if (currentItem != null && currentItem.Items.Count > 1)
                    {
                        // The new home route comes from the settings just saved, not from the page
                        // that was showing before.
                        await Shell.Current.GoToAsync((ShellNavigationState) AppSession.UserSettings.PreferredHomeItem.Route);

                        foreach (var item in currentItem.Items)
                        {
                            await item.NavigationProxy.PopToRootAsync();
                        }
                    }

                    // The current page after the tab reset gets HasMultipleTabs re-raised when its
                    // binding context is a ViewModelBase.
                    object? bindingContext =
                        Shell.Current.CurrentPage?.BindingContext;

                    if (bindingContext is ViewModelBase vm)
                    {
                        await vm?.RaisePropertyChanged(() => vm.HasMultipleTabs);
                    }

                    // Pushes the flag just before the final navigation.
                    NavContext.Push("IsStoreLanding", true);

                    // Navigates to the preferred home route in every case; the multi-tab branch
                    // above may already have gone there once.
                    await Shell.Current.GoToAsync((ShellNavigationState) AppSession.UserSettings.PreferredHomeItem.Route);
                }));
            }
        }

        /// <summary>
        /// Leaves without saving. Values that setters already persisted, such as toggles, keep
        /// their new values.
        /// </summary>
        public IAsyncCommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new AsyncCommand(async () =>
                {
                    await Shell.Current.GoToAsync((ShellNavigationState) AppSession.UserSettings.PreferredHomeItem.Route);
                }));
            }
        }

        /// <summary>
        /// Acts only when the toggle and the scanner state disagree. Switching off with a
        /// registered scanner asks for confirmation and unregisters it. Switching on with none
        /// opens the SocketMobile configuration modal. Any other combination does nothing.
        /// </summary>
        public IAsyncCommand<ToggledEventArgs> ScannerToggledCommand
        {
            get
            {
                return _scannerToggledCommand ?? (_scannerToggledCommand = new AsyncCommand<ToggledEventArgs>(async (args) =>
                {
                    // If the confirmation is declined, nothing changes.
                    if (!args.Value && RegisteredScanner != null)
                    {
                        if (await DialogService.ConfirmAsync("Are you sure you want to unregister the scanner?",
                            "Unregister Scanner"))
                        {
                            IsBusy = true;
                            MainBusyText = "Unregistering Scanner...";

                            try
                            {
                                // Subscribers are notified before the scanner is actually
                                // unregistered.
                                await PublishAsync(new ScannerUnregisteredMessage(this));
                                await ScannerService.UnregisterScanner(RegisteredScanner);
                                // Clears the stored paired id so that no scanner is treated as
                                // paired afterward.
                                Persister.SetValue("PairedScannerId", "");
                            }
                            finally
                            {
                                // Runs even when unregistering throws, so the busy overlay is
                                // always removed and the registered-scanner binding is refreshed.
                                IsBusy = false;
                                await RaisePropertyChanged(() => RegisteredScanner);
                            }
                        }
                    }
                    else if (args.Value && RegisteredScanner == null)
                    {
                        // The Bluetooth permission request is made only on Android; other
                        // platforms go straight to the modal.
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            ScannerService.GetBluetoothPermission();
                        }

                        // The scanner type is handed over through NavContext under "scannerType",
                        // and the route passes that key as its query value.
                        NavContext.Push("scannerType", BarcodeScannerType.SocketMobile);
                        await Shell.Current.GoToAsync("ScannerConfigModal?key=scannerType");
                    }
                }));
            }
        }

        /// <summary>
        /// A non-empty free-text entry takes priority and becomes a School with that name.
        /// Otherwise a selected POS location with a non-empty school name is used. If neither
        /// applies, the session location is left unchanged.
        /// </summary>
        public IAsyncCommand SaveLocationCommand
        {
            get
            {
                return _saveLocationCommand ?? (_saveLocationCommand = new AsyncCommand(async () =>
                {
                    // Both conditions are needed: the Free Text option must be selected and text
                    // must be entered.
                    if (IsFreeTextOptionSelected && !string.IsNullOrEmpty(FreeText))
                    {
                        AppSession.UserSettings.POSLocation = new School
                        {
                            SchoolName = FreeText
                        };
                    }
                    else if (!string.IsNullOrEmpty(SelectedPOSLocation?.SchoolName))
                    {
                        // The selected object itself is stored, not a copy.
                        AppSession.UserSettings.POSLocation = SelectedPOSLocation;
                    }

                    // Refreshes the label before publishing, so the screen shows the chosen
                    // location.
                    await RaisePropertyChanged(() => SalesTagDisplayText);

                    PublishPOSLocation(false);
                }));
            }
        }

        /// <summary>
        /// Cancels location entry by clearing every sales-tag selection and the session's POS
        /// location, then publishes with true instead of false.
        /// </summary>
        public IAsyncCommand CloseLocationPopupCommand
        {
            get
            {
                return _closeLocationPopupCommand ?? (_closeLocationPopupCommand = new AsyncCommand(async () =>
                {
                    // Clearing the selection can make IsValid false while location recording is
                    // on, which is why IsValid is raised below.
                    SalesTagOptions.ForEach(x => { x.IsSelected = false; });
                    // default here is null, so SalesTagDisplayText also becomes null.
                    AppSession.UserSettings.POSLocation = default;
                    await RaisePropertyChanged(() => SalesTagDisplayText);
                    await RaisePropertyChanged(() => IsValid);

                    PublishPOSLocation(true);
                }));
            }
        }

        /// <summary>
        /// AllowOversell and CloseDayBlindCount persist only through SaveSettingsCommand, not in
        /// their setters.
        /// </summary>
        public bool AllowOversell
        {
            get => _allowOversell;
            set
            {
                SetProperty(ref _allowOversell, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool CloseDayBlindCount
        {
            get => _closeDayBlindCount;
            set
            {
                SetProperty(ref _closeDayBlindCount, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool ShowAllStudentsInProduct
        {
            get => _showAllStudentsInProduct;
            set => SetProperty(ref _showAllStudentsInProduct, value);
        }

        /// <summary>
        /// Replaces the whole Devices collection with new, unselected, unconnected wrappers and
        /// clears the scanning flag, so any earlier selection in the list is lost.
        /// </summary>
        private void BluetoothDevicesArrived(IEnumerable<IDevice> devices)
        {
            Devices = new ObservableCollection<CardReaderDevice>(devices.Select(x => new CardReaderDevice {Device = x}));
            ScanningDevices = false;
            RaisePropertyChanged(() => Devices);
        }

        /// <summary>
        /// Removes the event handler registered in the constructor before base shutdown.
        /// </summary>
        public override async Task ShutDown()
        {
            _bluetoothService.OnBluetoothDevicesArrived -= BluetoothDevicesArrived;
            await base.ShutDown();
        }

        /// <summary>
        /// Persists one part of the settings, chosen by key. Only "DefaultHome", "DefaultStores",
        /// "AutoPrintOptions" and the card-reader key are handled; any other key does nothing. Each
        /// value is stored under the matching UserSettings field name plus the user id.
        /// </summary>
        public void SaveSettingsItem(string settingItem)
        {
            switch (settingItem)
            {
                case "DefaultHome":
                    Persister.SetValue($"{nameof(Settings.PreferredHomeItem)}{AppSession.UserSettings.UserId}",
                        PreferredHomeOptions.FirstOrDefault(x => x.IsSelected));
                    break;
                case "DefaultStores":
                    // The stores are copied into a list before storing, unlike the single selected
                    // item stored in the other cases.
                    Persister.SetValue($"{nameof(Settings.DefaultStores)}{AppSession.UserSettings.UserId}", StoreOptions.Where(x => x.IsSelected).ToList());
                    break;
                case nameof(AutoPrintOptions):
                    Persister.SetValue($"{nameof(Settings.NumReceiptsToAutoPrint)}{AppSession.UserSettings.UserId}",
                        AutoPrintOptions.FirstOrDefault(x => x.IsSelected));
                    break;
                case CardReaderOptionsKey:
                    Persister.SetValue($"{nameof(Settings.CardReader)}{AppSession.UserSettings.UserId}",
                        CardReaderOptions.FirstOrDefault(x => x.IsSelected));
                    break;
            }
        }

        /// <summary>
        /// Does nothing on platforms other than Android.
        /// </summary>
        public void GetBluetoothPermission()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                ScannerService.GetBluetoothPermission();
            }
        }

        /// <summary>
        /// Runs on the main thread because it changes bound collections and properties.
        /// </summary>
        private Task SetSelectedDevice(CardReaderDevice cardReaderDevice)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                // All devices are deselected first, so a null argument leaves none selected and
                // SelectedDevice unchanged.
                Devices.ForEach(cr => { cr.IsSelected = false; });
                if (cardReaderDevice == null)
                    return;
                cardReaderDevice.IsSelected = true;
                var cr = CardReaderOptions.FirstOrDefault(x => x.IsSelected);
                if (cr != null)
                {
                    // Writes the device's ToString() text onto whichever card reader option is
                    // selected, whether or not it is a Bluetooth reader.
                    cr.BluetoothName = cardReaderDevice.ToString();
                    RaisePropertyChanged(CardReaderOptionsKey);
                }

                SelectedDevice = cardReaderDevice;
                RaisePropertyChanged(nameof(Devices));
            });
        }

        /// <summary>
        /// Returns null only when the selected reader is a Bluetooth "C2X/C3X" (matched ignoring
        /// case) and location permission is not granted. Otherwise it resolves the reader provider
        /// from the container.
        /// </summary>
        public async Task<IReaderProvider> GetCardReader()
        {
            var cardReader = CardReaderOptions.FirstOrDefault(x => x.IsSelected);
            // Other readers skip the permission check.
            if (cardReader?.IsBluetooth == true && string.Compare(cardReader.Name, "C2X/C3X", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                var locationPermissionStatus = await CheckPermissionAsync(new Permissions.LocationWhenInUse());
                if (locationPermissionStatus != PermissionStatus.Granted)
                    return null;
            }

            return TinyIoCContainer.Current.Resolve<IReaderProvider>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // The body runs through DoWorkAsync with the "Loading Settings..." message. The order
            // matters: MenuOptions must exist before the home options are filtered, and all lists
            // must exist before the first-run defaults are applied.
            await DoWorkAsync().Do(() =>
            {
                FirstTime = AppSession.UserSettings.FirstTime;
                // Chained assignment gives all three the same value: true for a returning user and
                // false on first run. ShowDefaultStores is set again below once the menu is known.
                ShowDefaultStores = ShowDefaultHome = CloseVisible = !FirstTime;
                EnableTicketList = AppSession.UserSettings.EnableTicketList;
                SignatureFloor = AppSession.SignatureFloor;
                // A null stored value defaults to true for receipts, auto printing and
                // always-stock.
                EnableReceipt = AppSession.UserSettings.EnableReceipt ?? true;
                EnableAutoPrinting = AppSession.UserSettings.EnableAutoPrint ?? true;
                EnableAlwaysStockOption = AppSession.UserSettings.EnableAlwaysStockOption ?? true;

                SingleActionModeEnabled = AppSession.UserSettings.SingleActionModeEnabled;
                ShiftModeEnabled = AppSession.ShiftModeEnabled;
                ShowAllStudentsInInvoice = AppSession.ShowAllStudentsInInvoice;
                ShowAllStudentsInProduct = AppSession.UserSettings.ShowAllStudentsInProduct;
                EnableTicketListWarning = AppSession.UserSettings.EnableTicketListWarning;
                DisplayFeaturedItems = AppSession.UserSettings.DisplayFeaturedItems;
                RecordLocationEnabled = AppSession.UserSettings.RecordLocationEnabled;
                SignatureFloor = AppSession.SignatureFloor;
                PrinterType = AppSession.UserSettings.PrinterType;
                AllowOversell = AppSession.AllowOversell;
                CloseDayBlindCount = AppSession.CloseDayBlindCount;
                // Each store is wrapped in a StoreModel whose selection change re-raises IsValid.
                var stores = _storeService.GetStores(null)
                    .Select(s => new StoreModel
                    {
                        StoreId = s.StoreId,
                        StoreName = s.StoreName,
                        SalesTax = s.SalesTax,
                        SelectionChanged = () => { RaisePropertyChanged(nameof(IsValid)); }
                    })
                    .ToList();
                foreach (var option in stores)
                {
                    var vm = option;
                    // A store starts selected when its id appears among the saved default stores;
                    // with no saved settings it starts unselected.
                    vm.IsSelected = AppSession.UserSettings?.DefaultStores?.Any(x => x.StoreId == option.StoreId) ?? false;
                    // Tapping toggles the store and rebuilds both StoreOptions and Stores from the
                    // full list, selected first, so an active search filter is replaced by the
                    // full list.
                    option.ItemTappedCommand = new SyncCommand(() =>
                    {
                        option.IsSelected = !option.IsSelected;

                        StoreOptions = Stores = new StoreObservableCollection(stores.OrderByDescending(x => x.IsSelected));
                    });
                }

                // Both properties get the same collection object. OrderByDescending on a bool puts
                // selected stores first, e.g. [A unselected, B selected] becomes [B, A].
                StoreOptions = Stores = new StoreObservableCollection(stores.OrderByDescending(x => x.IsSelected));
                // The search box appears only when there are at least two stores.
                IsStoreSearchTextVisible = Stores.Count > 1;
                // homeItems and menuItems come from two separate calls, so they are distinct
                // objects and a selection in one list does not mark the other.
                var homeItems = GetCurrentMenuItems();
                foreach (var option in homeItems)
                {
                    option.IsSelected = AppSession.UserSettings?.PreferredHomeItem?.MenuName?.Equals(option.MenuName) ??
                                        false;
                    option.PropChangeCallback = () => { RaisePropertyChanged(nameof(IsValid)); };
                }

                var menuItems = GetCurrentMenuItems();
                foreach (var option in menuItems)
                {
                    option.IsSelected = AppSession.UserSettings?.EnabledNavigationMenuItems?.Any(x =>
                        x.MenuName == option.MenuName) ?? false;
                    // Toggling a menu item re-evaluates validity, shows the default-store choice
                    // only while Store is enabled, and rebuilds the preferred-home list. If
                    // ShowDefaultStores flips, its setter clears all store selections.
                    option.PropChangeCallback = () =>
                    {
                        RaisePropertyChanged(nameof(IsValid));
                        ShowDefaultStores = MenuOptions.Any(x => x.IsSelected && x.MenuNavigationType == MenuNavigationType.ProductCatalog);
                        AlterPreferredItems();
                    };
                }

                // Assigned before the home filter below, which reads MenuOptions.
                MenuOptions = new ObservableCollection<SideMenuModel>(menuItems);

                // Keeps only home items whose menu item is enabled. E.g. with Store and Meals
                // enabled, Invoices is dropped from the home choices.
                homeItems = homeItems.Where(x => MenuOptions.Any(y => y.IsSelected.Equals(true) && x.MenuName == y.MenuName)).ToList();
                PreferredHomeOptions = new SideMenuObservableCollection(homeItems);
                // With no saved preferred home among the remaining items, the home selector stays
                // hidden.
                ShowDefaultHome = PreferredHomeOptions.Any(x => x.IsSelected);
                // At this point the stores already exist, so if this value differs from the one
                // set above, the setter clears the restored store selections.
                ShowDefaultStores = MenuOptions.Any(x => x.IsSelected && x.MenuNavigationType == MenuNavigationType.ProductCatalog);
                var cardReaders = GetCardReaders();
                // Without saved settings, the reader named "No Reader" is used, if present, as the
                // active one.
                var activeCardReader = AppSession.UserSettings?.CardReader ?? cardReaders.FirstOrDefault(x => x.Name == "No Reader");
                foreach (var option in cardReaders)
                {
                    // Readers are matched by name, and the saved extra fields are copied only to
                    // the matching option.
                    if (activeCardReader != null && (activeCardReader.Name?.Equals(option.Name) ?? false))
                    {
                        option.IsSelected = true;

                        // The Quest credentials are loaded into the bound text fields, which
                        // re-raise IsValid as they are set.
                        if (option.IsQuest)
                        {
                            QuestTerminalId = activeCardReader.TerminalID;
                            QuestTerminalApiKey = activeCardReader.QuestAPIKey;
                        }
                        // External readers take the saved address and port, replacing the default
                        // port from GetCardReaders. Bluetooth readers take the saved Bluetooth
                        // name.
                        if (option.IsExternal)
                        {
                            option.Address = activeCardReader.Address;
                            option.Port = activeCardReader.Port;
                        }
                        else if (option.IsBluetooth)
                            option.BluetoothName = activeCardReader.BluetoothName;
                    }

                    option.PropChangeCallback = () => { RaisePropertyChanged(nameof(IsValid)); };
                }

                CardReaderOptions = new CardReaderObservableCollection(cardReaders);
                // Null when there are no saved settings, in which case no count is preselected.
                var numToPrint = AppSession.UserSettings?.NumReceiptsToAutoPrint;
                var autoPrintOptions = GetAutoPrintOptions();
                foreach (var option in autoPrintOptions)
                {
                    // Auto-print option names are the integers 1 and 2, compared directly to the
                    // saved count.
                    if (numToPrint.HasValue && option.Name == numToPrint.Value)
                        option.IsSelected = true;
                    option.PropChangeCallback = () => { RaisePropertyChanged(nameof(IsValid)); };
                }

                AutoPrintOptions = new AutoPrintSelectionObservableCollection(autoPrintOptions);
                // Matched by option name, e.g. a saved "Free Text" selects that option.
                var salesTagOption = AppSession.UserSettings?.SalesTagOption;
                var salesTagOptions = GetSalesTagOptions();
                foreach (var option in salesTagOptions)
                {
                    if (salesTagOption is not null)
                    {
                        if (option.Name == salesTagOption)
                        {
                            option.IsSelected = true;
                        }
                    }

                    // Tapping a sales tag clears the session location and publishes only when the
                    // option is now selected.
                    option.ItemTappedCallback = () =>
                    {
                        OpenSalesTagPopup(option.IsSelected);
                    };
                }

                SalesTagOptions = new SalesTagSelectionObservableCollection(salesTagOptions);

                // Defaults are applied after every list is built, because they select items inside
                // those lists.
                if (FirstTime)
                {
                    SetDefaltSettings();
                }
            }).SetLoadingMessage("Loading Settings...").Execute();
        }

        /// <summary>
        /// Refreshes the scanner binding each time the page appears, since registration can change
        /// on the configuration modal.
        /// </summary>
        public override async Task ViewAppearing()
        {
            await base.ViewAppearing();
            await RaisePropertyChanged(() => RegisteredScanner);
        }

        /// <summary>
        /// Always clears the session's POS location, then publishes only for a selected option and
        /// refreshes the dependent bindings.
        /// </summary>
        private void OpenSalesTagPopup(bool isSelected)
        {
            AppSession.UserSettings.POSLocation = default;

            if (isSelected)
            {
                PublishPOSLocation(false);
            }

            RaisePropertyChanged(nameof(IsValid));
            RaisePropertyChanged(() => IsFreeTextOptionSelected);
            RaisePropertyChanged(() => SalesTagDisplayText);
        }

        /// <summary>
        /// Copies the injected reader descriptions into new CardReaderModel instances, taking each
        /// one's default port, then moves one preferred reader to the front.
        /// </summary>
        private List<CardReaderModel> GetCardReaders()
        {
            var readers = new List<CardReaderModel>();
            foreach (var reader in _readers)
            {
                readers.Add(new CardReaderModel
                {
                    Name = reader.Name,
                    IsExternal = reader.IsExternal,
                    IsBluetooth = reader.IsBluetooth,
                    IsQuest = reader.IsQuest,
                    Port = reader.DefaultPort
                });
            }
            // The front reader is "Quest" when IsAustralia is true and "PAX EMV" otherwise.
            int qIndex;
            if (IsAustralia)
            {
                qIndex = readers.FindIndex(x => x.Name == "Quest");
            }
            else
            {
                qIndex = readers.FindIndex(x => x.Name == "PAX EMV");
            }

            // Swaps the found reader with the first entry. E.g. [No Reader, PAX EMV, Quest]
            // outside Australia becomes [PAX EMV, No Reader, Quest].
            var tempReader = readers[qIndex];
            readers[qIndex] = readers[0];
            readers[0] = tempReader;
            return readers;
        }

        /// <summary>
        /// Returns new SideMenuModel instances on every call. Store is always included; Invoices
        /// and Meals are added outside Australia, and the in-person item only when the remote flag
        /// allows it.
        /// </summary>
        private List<SideMenuModel> GetCurrentMenuItems()
        {
            var menuItems = new List<SideMenuModel> {
                new SideMenuModel
                {
                    ViewModelType = typeof(ProductsViewModel), MenuName = "Store",
                    MenuNavigationType = MenuNavigationType.ProductCatalog
                }
            };
            
            if (!IsAustralia)
            {
                menuItems.AddRange(new List<SideMenuModel>
                {
                    new SideMenuModel {ViewModelType = typeof(InvoiceMainViewModel), MenuName = "Invoices", MenuNavigationType = MenuNavigationType.InvoiceSearch},
                    new SideMenuModel { ViewModelType = typeof(MealPaymentViewModel), MenuName = "Meals", MenuNavigationType = MenuNavigationType.MealManagement}
                });

                // Reads InPersonEnabled, which makes a blocking remote configuration call.
                if (InPersonEnabled)
                {
                    menuItems.Add(new SideMenuModel { ViewModelType = typeof(IPCMainViewModel), MenuName = "Tickets Box Office", MenuNavigationType = MenuNavigationType.InPerson});
                }
            }

            return menuItems;
        }

        private List<ReceiptPrinterSizeModel> GetPrinterSizes()
        {
            return new List<ReceiptPrinterSizeModel>
            {
                new ReceiptPrinterSizeModel {IsSelected = false, Name = "None", PrinterSize = ReceiptPrinterSizes.None},
                new ReceiptPrinterSizeModel
                    {IsSelected = false, Name = "2 Inch", PrinterSize = ReceiptPrinterSizes.TwoInch},
                new ReceiptPrinterSizeModel
                    {IsSelected = false, Name = "3 Inch", PrinterSize = ReceiptPrinterSizes.ThreeInch}
            };
        }

        /// <summary>
        /// The option names are receipt counts, and SaveSettingsCommand stores the selected Name as
        /// NumReceiptsToAutoPrint.
        /// </summary>
        private List<AutoPrintModel> GetAutoPrintOptions()
        {
            return new List<AutoPrintModel>
            {
                new AutoPrintModel {IsSelected = false, Name = 1},
                new AutoPrintModel {IsSelected = false, Name = 2}
            };
        }

        /// <summary>
        /// The "Free Text" name is also matched by IsFreeTextOptionSelected, so the two must stay
        /// equal.
        /// </summary>
        private List<SalesTagModel> GetSalesTagOptions()
        {
            return new List<SalesTagModel>
            {
                new SalesTagModel { IsSelected = false, Name = "School Number" },
                new SalesTagModel {IsSelected = false, Name = "Free Text" },
            };
        }

        /// <summary>
        ///     This method matches the selected options off the screen to the available items.
        /// </summary>
        private void AlterPreferredItems()
        {
            // Fresh items are used so that the home options never share instances, or selection
            // state, with MenuOptions.
            var currentMenuItems = GetCurrentMenuItems();

            var selectedItems = MenuOptions.Where(x => x.IsSelected);

            // With no enabled menu item, the home list is emptied and hidden.
            if (!selectedItems.Any())
            {
                PreferredHomeOptions = new SideMenuObservableCollection();
                ShowDefaultHome = MenuOptions?.Any(x => x.IsSelected) ?? false;
                return;
            }

            var finalItems = new List<SideMenuModel>();
            foreach (var selectedItem in selectedItems)
            {
                // Matched by navigation type. Each selected menu item yields one home option.
                var newItem = currentMenuItems.FirstOrDefault(x => x.MenuNavigationType == selectedItem.MenuNavigationType);
                // A home option is preselected only when exactly one menu item is enabled. E.g.
                // with Store and Meals enabled, neither is preselected and the user must choose.
                newItem.IsSelected = selectedItems.Count() == 1;
                newItem.PropChangeCallback = () => { RaisePropertyChanged(nameof(IsValid)); };
                finalItems.Add(newItem);
            }

            // Replacing the collection raises IsValid and ShowDefaultHome through the setter.
            PreferredHomeOptions = new SideMenuObservableCollection(finalItems);
            ShowDefaultHome = MenuOptions?.Any(x => x.IsSelected) ?? false;
        }

        /// <summary>
        /// First-run defaults: Store enabled and chosen as home, single-action mode and ticket list
        /// on, every store selected, "No Reader" selected, and blind count on.
        /// </summary>
        private void SetDefaltSettings()
        {
            MenuOptions.Where(option => option.MenuNavigationType == MenuNavigationType.ProductCatalog)
                        .ForEach(x => x.IsSelected = true);
            PreferredHomeOptions.Where(option => option.MenuNavigationType == MenuNavigationType.ProductCatalog)
                        .ForEach(x => x.IsSelected = true);
            SingleActionModeEnabled = true;
            EnableTicketList = true;
            Stores.ForEach(store => store.IsSelected = true);
            // Rebuilds StoreOptions from Stores after selecting all stores, so both hold the same
            // selected store models.
            StoreOptions = new StoreObservableCollection(Stores);
            // Selecting "No Reader" leaves any reader already selected from saved settings still
            // selected.
            CardReaderOptions.Where(x => x.Name == "No Reader").ForEach(opton => opton.IsSelected = true);
            CloseDayBlindCount = true;
        }

        /// <summary>
        /// Starts a Bluetooth scan with the value 30. Results arrive through
        /// BluetoothDevicesArrived.
        /// </summary>
        private void StartScanning()
        {
            var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            // The scanning flag is cleared after 30 seconds even if no arrival event fires.
            timeout.Token.Register(() => { ScanningDevices = false; });
            _bluetoothService.StartBluetoothScan(30);
        }
        
    }
}
