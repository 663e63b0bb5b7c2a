/*
 * Sets up the Android app's service registrations and the list of card readers the user can pick
 * from. Settings come from three bundled JSON assets, and the country they report decides which
 * readers are offered: the UK gets Quest, and other countries get C2X/C3X and PAX EMV. Each
 * reader's FactoryMethod runs later to connect the reader and register it under the reader, swipe,
 * EMV, over-air update and transaction interfaces. Logger forwards reader log events to the event
 * tracker. SetDevice saves a connected device into the persisted user settings. A previously
 * paired barcode scanner is also restored from persisted storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using FFImageLoading;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.C2X;
using CALNOREN.Card.Reader.Devices.PAX;
using CALNOREN.Card.Reader.Devices.Quest;
using SELROZO.Anywhere.Android.Common.PlatformSpecific;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Services;
using SELROZO.Security.Android;
using SELROZO.Security.Interfaces;
using Plugin.Media;
using Plugin.Media.Abstractions;
using TinyIoC;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Dravilio.Logging.Common;
using Application = Android.App.Application;
using Button = Android.Widget.Button;
using Exception = System.Exception;
using Point = Android.Graphics.Point;
using Resource = SELROZO.Anywhere.Droid.Resource;
using ScannerService = SELROZO.Anywhere.Android.Common.PlatformSpecific.ScannerService;
using Stream = System.IO.Stream;

namespace SELROZO.Anywhere.Droid
{
	public class PlatformSetup : CommonSetup
	{
		/// <summary>
		/// Logging is fixed at compile time to log everything, with full type names.
		/// </summary>
		private const YuleLogLevel LogLevel = YuleLogLevel.All;
		private const bool ShowFullTypeName = true;
		/// <summary>
		/// Guards the OnBluetoothConnected subscription so that repeated runs of the C2X factory
		/// attach only one handler for this setup instance.
		/// </summary>
		private bool _c2xBluetoothHandlerAdded;

		public Context ApplicationContext { get; }

		public PlatformSetup(Context applicationContext, IRegistrationBuilder registrationBuilder) : base(registrationBuilder)
		{
			ApplicationContext = applicationContext;
		}

		protected override void BuildRegistration(IRegistrationBuilder builder)
		{
			builder.AddAssemblyForType<Android.Common.PlatformSpecific.PlatformInfo>()
				.AddAssemblyForType<BasketService>()
				.AddAssemblyForType<Common.Appenders.FileAppender>()
				.Register<IMedia>(CrossMedia.Current)
				.Register<Context>(ApplicationContext)
				.ConfigureLogging((config) =>
				{
					config.LogLevel = LogLevel;
					config.ShowFullTypeName = ShowFullTypeName;
				})
				.Register<ISecureBrowser>(new SecureBrowser(ApplicationContext));

			IApplicationSettings appSettings;
			// The three streams are disposed as soon as ReadSettings returns, so the parsed
			// settings must not depend on them afterwards.
			using (Stream appSettingsStream = Application.Context.Assets.Open("appSettings.json"))
			using (Stream endpointsSettingsStream = Application.Context.Assets.Open("endpoints.json"))
			using (Stream payInPersonSettingsStream = Application.Context.Assets.Open("payInPerson.json"))
				appSettings = ApplicationSettings.ReadSettings(appSettingsStream, endpointsSettingsStream, payInPersonSettingsStream);
			builder.Register(appSettings);

			//Register that you want the C2X device discoverable by the IBluetoothService interface
			builder.Register<IBluetoothService>(C2XReader.Instance);
			// Tells the PAX provider which socket client type to use for its TCP connection.
			PAXReaderProvider.Instance.RegisterSocketHandler<Android.TcpSocketClient>();

			// The country reported here chooses between the UK reader set and the other reader
			// set.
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
						// With no reader, the NoReader object covers both the reader and swipe
						// roles, and the EMV, update and transaction slots are registered as null.
						NoReader reader = new NoReader();
						builder.Register<IReaderProvider>(reader)
							.Register<ISwipeProvider>(reader)
							.Register<IEmvProvider>(null)
							.Register<IUpdateOverAir>(null)
							.Register<ITransactionProvider<ITransaction>>(null);
					}
				}
			};

			if (applicationSettings.Country == ApplicationCountry.Uk)
			{
				supportedCardReaders.Add(new SupportedCardReader
				{
					Name = "Quest",
					IsQuest = true,
					IsBluetooth = false,
					FactoryMethod = async cardReader =>
					{
						QuestReaderProvider questReaderProvider = QuestReaderProvider.Instance;
						// Removing before adding keeps exactly one Logger subscription, however
						// often this factory runs.
						questReaderProvider.OnLog -= Logger;
						questReaderProvider.OnLog += Logger;

						string apiUrl = TinyIoCContainer.Current.Resolve<IApplicationSettings>().QuestApiSettings.ApiUrl;
						// Init combines the API URL from app settings with the API key and
						// terminal ID stored on the chosen card reader.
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
							// Registrations happen before Init and connection, so they stay in
							// place even if the later steps throw into the catch below.
							builder.Register<IReaderProvider>(C2XReader.Instance)
								.Register<ISwipeProvider>(C2XReader.Instance)
								.Register<IEmvProvider>(C2XReader.Instance)
								.Register<IUpdateOverAir>(C2XReader.Instance)
								.Register<ITransactionProvider<ITransaction>>(null);

							// Clears handlers added by earlier runs of this factory, so the
							// handler added further down is not stacked again.
							OtaUpdateChecker.DeviceConnected = null;
							C2XReader.Instance.Init("lorbetix1", "lorbetix1", "lorbetix2", "lorbetix2", "https://api.emms.lorbetix.com/");
							C2XReader.Instance.OnLog -= Logger;
							C2XReader.Instance.OnLog += Logger;
							if (!_c2xBluetoothHandlerAdded)
							{
								_c2xBluetoothHandlerAdded = true;
								// The single Bluetooth-connected handler relays to whatever
								// OtaUpdateChecker.DeviceConnected holds at that moment.
								C2XReader.Instance.OnBluetoothConnected += device =>
								{
									OtaUpdateChecker.DeviceConnected?.Invoke();
								};
							}

							// The Bluetooth path needs both a saved Bluetooth name and the
							// IsBluetooth flag; in every other case an audio connection is
							// attempted instead.
							if (!string.IsNullOrEmpty(cardReader.BluetoothName) && cardReader.IsBluetooth)
							{
								if (!C2XReader.Instance.IsConnected())
								{
									TimeSpan totalTimeToRetry = TimeSpan.FromSeconds(2);
									// Passes 3, a two-second span and true to RetryOnOutcome, and
									// each attempt builds a fresh C2XDevice from the saved
									// Bluetooth name.
									bool result = await RetryHelper.RetryOnOutcome(3, totalTimeToRetry, true, () =>
									{
										var c2XDevice = new C2XDevice
										{
											Name = cardReader.BluetoothName,
											ConnectionType = ConnectionType.Bluetooth,
										};
										return C2XReader.Instance.ConnectBluetoothDevice(c2XDevice);
									});

									// If connecting fails, no update check runs and no device is
									// saved.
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
						catch (Exception ex)
						{
							// The failure is only logged, so the caller's setup continues without
							// a connected C2X reader.
							this.GetLogger()?.Error(() => "C2X/C3X reader setup failed.", ex);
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
						// The reader is reached at the stored address and port, with 10009 offered
						// as the default. If Connect throws, none of the registrations below
						// happen.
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

			// The scanner is registered only when the stored ID exists, parses as a GUID and
			// matches a scanner the service can find.
			var persister = new PlatformPersister();
			string pairedScannerId = persister.GetValue("PairedScannerId");
			ScannerService service = new ScannerService(MainActivity.Instance);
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
			// The tracker is tied to the current activity and to an analytics sink built from the
			// settings and platform info.
			var tracker = new EventTracker(ApplicationContext.GetActivity(), new PendoAnalytics(appSettings, platformInfo));
			builder.Register<IEventTracker>(tracker)
				.Register<IPlatformInfo>(platformInfo);
			// Registers a type mapping, so the container creates the remote configuration service
			// itself.
			builder.Register<IRemoteConfigurationService, RemoteConfigurationService>();
		}

		private void Logger(LogInfo info)
		{
			// Reader log events are dropped when no event tracker is registered. Otherwise the log
			// type name becomes the event name and the log properties go with it.
			if (TinyIoCContainer.Current.TryResolve(out IEventTracker tracker))
			{
				tracker.TrackEvent(info.LogType.ToString(), info.Props);
			}
		}

		private void SetDevice(CardReader cr, IDevice device)
		{
			// Only fills an empty slot: if the card reader already has a device, or the session or
			// persister is missing, nothing changes. Settings are saved under the user's ID.
			if (cr.Device == null && device != null &&
				TinyIoCContainer.Current.TryResolve(out IAppSession appSession) && TinyIoCContainer.Current.TryResolve(out IPersist persist))
			{
				appSession.UserSettings.CardReader.Device = device;
				persist.SetValue(appSession.UserSettings.UserId, appSession.UserSettings);
			}
		}
	}
}
