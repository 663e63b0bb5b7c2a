// Stand-in for 009's PlatformSetup (the Android platform's registrations): the same registrations, in the same order,
// with this machine's services (stubs/Host/Services) in place of the Android ones. The settings are the Android
// assets shipped beside this program; the APP_ENVIRONMENT environment variable (the host's --environment option),
// when set, picks the environment in place of appSettings.json's; API_URL, when set, replaces that environment's ApiUrl
// and the server of payInPerson.json's pages;
// APP_COUNTRY (US, CA, AU) the country in place of appSettings.json's; QUEST_API_URL the environment's Quest API URL.
using FFImageLoading;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.C2X;
using CALNOREN.Card.Reader.Devices.PAX;
using CALNOREN.Card.Reader.Devices.Quest;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Host.Services;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Services;
using Plugin.Media;
using Plugin.Media.Abstractions;
using TinyIoC;
using Xamarin.Forms;
using Dravilio.Logging.Common;

namespace SELROZO.Anywhere.Host
{
    public class DesktopSetup : CommonSetup
    {
        public const string EnvironmentVariable = "APP_ENVIRONMENT";

        private const YuleLogLevel LogLevel = YuleLogLevel.All;
        private const bool ShowFullTypeName = true;

        public DesktopSetup(IRegistrationBuilder registrationBuilder) : base(registrationBuilder)
        {
        }

        protected override void BuildRegistration(IRegistrationBuilder builder)
        {
            // the photo the camera and the library hand back (Plugin.Media stand-in): the file MEDIA_PHOTO names
            ((MediaImplementation)CrossMedia.Current).PhotoPath = System.Environment.GetEnvironmentVariable("MEDIA_PHOTO");
            builder.AddAssemblyForType<BasketService>()
                .AddAssemblyForType<Common.Appenders.FileAppender>()
                .Register<IMedia>(CrossMedia.Current)
                .ConfigureLogging((config) =>
                {
                    config.LogLevel = LogLevel;
                    config.ShowFullTypeName = ShowFullTypeName;
                });

            IApplicationSettings appSettings;
            var assets = Path.Combine(AppContext.BaseDirectory, "Assets");
            using (Stream appSettingsStream = File.OpenRead(Path.Combine(assets, "appSettings.json")))
            using (Stream endpointsSettingsStream = File.OpenRead(Path.Combine(assets, "endpoints.json")))
            using (Stream payInPersonSettingsStream = File.OpenRead(Path.Combine(assets, "payInPerson.json")))
                appSettings = ApplicationSettings.ReadSettings(appSettingsStream, endpointsSettingsStream, payInPersonSettingsStream);
            var environment = System.Environment.GetEnvironmentVariable(EnvironmentVariable);
            if (!string.IsNullOrWhiteSpace(environment))
            {
                appSettings.Environment = Enum.Parse<ApplicationEnvironment>(environment.Trim(), true);
            }

            if (System.Environment.GetEnvironmentVariable("API_URL") is string apiUrl && apiUrl.Length > 0)
            {
                ((ApplicationSettings.ApiSettingsEntry)appSettings.ApiSettings).ApiUrl = apiUrl;
                foreach (var page in appSettings.PayInPerson.Keys.ToList())
                {
                    appSettings.PayInPerson[page] = new Uri(new Uri(apiUrl), new Uri(appSettings.PayInPerson[page]).PathAndQuery).ToString();
                }
            }

            if (System.Environment.GetEnvironmentVariable("APP_COUNTRY") is string country && country.Length > 0)
            {
                appSettings.Country = Enum.Parse<ApplicationCountry>(country.Trim(), true);
            }

            if (System.Environment.GetEnvironmentVariable("QUEST_API_URL") is string questApiUrl && questApiUrl.Length > 0)
            {
                ((ApplicationSettings.ApiSettingsEntry)appSettings.QuestApiSettings).ApiUrl = questApiUrl;
            }

            builder.Register(appSettings);

            //Register that you want the C2X device discoverable by the IBluetoothService interface
            builder.Register<IBluetoothService>(C2XReader.Instance);
            PAXReaderProvider.Instance.RegisterSocketHandler<TcpSocketClient>();

            IApplicationSettings applicationSettings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
            List<SupportedCardReader> supportedCardReaders = new List<SupportedCardReader>
            {
                new SupportedCardReader
                {
                    Name = "No Reader",
                    IsExternal = false,
                    IsBluetooth = false,
                    FactoryMethod = async cardReader =>
                    {
                        NoReader reader = new NoReader();
                        builder.Register<IReaderProvider>(reader)
                            .Register<ISwipeProvider>(reader)
                            .Register<IEmvProvider>(null)
                            .Register<IUpdateOverAir>(null)
                            .Register<ITransactionProvider<ITransaction>>(null);
                    }
                }
            };

            // Android checks ApplicationCountry.Uk, a member 011's enum does not have: the Quest reader is the
            // Australian one (the view models look it up when IsAustralia), so it is offered for Australia.
            if (applicationSettings.Country == ApplicationCountry.Australia)
            {
                supportedCardReaders.Add(new SupportedCardReader
                {
                    Name = "Quest",
                    IsQuest = true,
                    IsBluetooth = false,
                    FactoryMethod = async cardReader =>
                    {
                        QuestReaderProvider questReaderProvider = QuestReaderProvider.Instance;
                        questReaderProvider.OnLog += Logger;

                        string apiUrl = TinyIoCContainer.Current.Resolve<IApplicationSettings>().QuestApiSettings.ApiUrl;
                        QuestReaderProvider.Instance.Init(apiUrl, cardReader.QuestAPIKey, cardReader.TerminalID);
                        SetDevice(cardReader, QuestReaderProvider.Instance.CurrentDevice);
                        builder.Register<IReaderProvider>(QuestReaderProvider.Instance)
                            .Register<ISwipeProvider>(QuestReaderProvider.Instance)
                            .Register<IEmvProvider>(null)
                            .Register<IUpdateOverAir>(null)
                            .Register<ITransactionProvider<ITransaction>>(QuestReaderProvider.Instance);
                    }
                });
            }
            else
            {
                supportedCardReaders.Add(new SupportedCardReader
                {
                    Name = "C2X/C3X",
                    IsExternal = false,
                    IsBluetooth = true,
                    FactoryMethod = async cardReader =>
                    {
                        try
                        {
                            builder.Register<IReaderProvider>(C2XReader.Instance)
                                .Register<ISwipeProvider>(C2XReader.Instance)
                                .Register<IEmvProvider>(C2XReader.Instance)
                                .Register<IUpdateOverAir>(C2XReader.Instance)
                                .Register<ITransactionProvider<ITransaction>>(null);

                            OtaUpdateChecker.DeviceConnected = null;
                            C2XReader.Instance.Init("lorbetix1", "lorbetix1", "lorbetix2", "lorbetix2", "https://api.emms.lorbetix.com/");
                            C2XReader.Instance.OnLog += Logger;
                            C2XReader.Instance.OnBluetoothConnected += device =>
                            {
                                OtaUpdateChecker.DeviceConnected?.Invoke();
                            };

                            if (!string.IsNullOrEmpty(cardReader.BluetoothName) && cardReader.IsBluetooth)
                            {
                                if (!C2XReader.Instance.IsConnected())
                                {
                                    TimeSpan totalTimeToRetry = TimeSpan.FromSeconds(2);
                                    bool result = await RetryHelper.RetryOnOutcome(3, totalTimeToRetry, true, () =>
                                    {
                                        var c2XDevice = new C2XDevice
                                        {
                                            Name = cardReader.BluetoothName,
                                            ConnectionType = ConnectionType.Bluetooth,
                                        };
                                        return C2XReader.Instance.ConnectBluetoothDevice(c2XDevice);
                                    });

                                    if (result)
                                    {
                                        //When app is cold start and device is connected, begin check for updates
                                        OtaUpdateChecker.RunOtaUpdateChecker();
                                        SetDevice(cardReader, C2XReader.Instance.CurrentDevice);
                                    }
                                }
                                else
                                {
                                    //When app has been going, but device is already connected
                                    OtaUpdateChecker.RunOtaUpdateChecker();
                                    SetDevice(cardReader, C2XReader.Instance.CurrentDevice);
                                }

                                //If the app comes back from the background with the device connected
                                OtaUpdateChecker.DeviceConnected += () =>
                                {
                                    OtaUpdateChecker.RunOtaUpdateChecker();
                                };
                            }
                            else
                            {
                                await C2XReader.Instance.ConnectAudioDevice(new C2XDevice
                                {
                                    Name = cardReader.BluetoothName,
                                    ConnectionType = ConnectionType.Audio
                                });
                                SetDevice(cardReader, C2XReader.Instance.CurrentDevice);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                });

                supportedCardReaders.Add(new SupportedCardReader
                {
                    Name = "PAX EMV",
                    IsExternal = true,
                    IsBluetooth = false,
                    DefaultPort = 10009,
                    FactoryMethod = async cardReader =>
                    {
                        await PAXReaderProvider.Instance.Connect(cardReader.Address, cardReader.Port);
                        SetDevice(cardReader, PAXReaderProvider.Instance.CurrentDevice);

                        builder.Register<IReaderProvider>(PAXReaderProvider.Instance)
                            .Register<ISwipeProvider>(PAXReaderProvider.Instance)
                            .Register<IEmvProvider>(null)
                            .Register<IUpdateOverAir>(null)
                            .Register<ITransactionProvider<ITransaction>>(PAXReaderProvider.Instance)
                            .Register<INetworkService>(PAXReaderProvider.Instance);
                    }
                });
            }

            var persister = new PlatformPersister();
            string pairedScannerId = persister.GetValue("PairedScannerId");
            ScannerService service = new ScannerService();
            if (!string.IsNullOrEmpty(pairedScannerId))
            {
                if (Guid.TryParse(pairedScannerId, out Guid scannerId))
                {
                    if (service.TryGetScanner(scannerId, out IBarcodeScanner scanner))
                    {
                        service.RegisterScanner(scanner);
                    }
                }
            }

            builder.Register<IPersist>(persister);
            builder.Register<IScannerService>(service);

            builder.Register(supportedCardReaders)
                .Register<IImageService>(ImageService.Instance);

            IPlatformInfo platformInfo = new PlatformInfo();
            var tracker = new EventTracker();
            builder.Register<IEventTracker>(tracker)
                .Register<IPlatformInfo>(platformInfo);
            builder.Register<IRemoteConfigurationService, RemoteConfigurationService>();

            // What Android's services assembly registers for itself (010's platform services).
            builder.Register<IDialogService>(new DialogService())
                .Register<IDeviceOrientation>(new DeviceOrientationImplementation())
                .Register<IAssetManager>(new AssetManager())
                .Register<IReceiptPrinterInitializer>(new ReceiptPrinterInitializer());
            DependencyService.Register<IClearCookieService, ClearCookieServiceImplementation>();
        }

        private void Logger(LogInfo info)
        {
            if (TinyIoCContainer.Current.TryResolve(out IEventTracker tracker))
            {
                tracker.TrackEvent(info.LogType.ToString(), info.Props);
            }
        }

        private void SetDevice(CardReader cr, IDevice device)
        {
            if (cr.Device == null && device != null &&
                TinyIoCContainer.Current.TryResolve(out IAppSession appSession) && TinyIoCContainer.Current.TryResolve(out IPersist persist))
            {
                appSession.UserSettings.CardReader.Device = device;
                persist.SetValue(appSession.UserSettings.UserId, appSession.UserSettings);
            }
        }
    }
}
