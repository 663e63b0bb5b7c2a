/*
 * Reports a newly added device to the event tracker as a "device_added" event carrying a
 * dictionary of string tags. AddDevice sorts the object by its runtime type: library card reader,
 * reader device, barcode scanner, or else a printer. From that it derives an id, name, type and
 * connection type, then adds the user's client key and the platform and idiom from
 * Xamarin.Essentials. PrinterLists supplies the printer names, and its first, platform-specific
 * entry is the same description AddDevice matches to tag a printer as System rather than Star.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CALNOREN.Card.Reader.Core.Interfaces;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using TinyIoC;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Common.Helpers
{
	public static class AddDeviceHelper
	{
		/// <summary>
		/// Event name and tag keys; changing any of them changes what the tracker receives.
		/// </summary>
		private const string AddDeviceKey = "device_added";
		private const string DeviceId = "device_id";
		private const string DeviceName = "device_name";
		private const string DeviceType = "device_type";
		private const string DistrictSID = "district_sid";
		private const string DevicePlatform = "device_platform";
		private const string DeviceIdiom = "device_idiom";
		private const string DeviceConnectionType = "device_connectionType";

        private static readonly IAuthenticationService _authenticationService;
		private static readonly IEventTracker _eventTracker;

		/// <summary>
		/// Rebuilt on each read. The first entry is the iOS or Android print description, which
		/// AddDevice's printer branch matches; the other names fall through to the Star type.
		/// </summary>
		public static IList<string> PrinterLists
		{
			get
			{
				string airprintDescription = DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS
				                             ? PrinterList.Airprint.GetEnumDescription()
				                             : PrinterList.Androidprint.GetEnumDescription();

				return new List<string>
				{
					airprintDescription,
					"mPop",
					"TSP143",
					"TSP650",
					"SM-T300"
				};
			}
		}

        /// <summary>
        /// Resolves both services from the TinyIoC container on first use of the class, so they
        /// must be registered before any member here is touched.
        /// </summary>
        static AddDeviceHelper()
		{
			_authenticationService = TinyIoCContainer.Current.Resolve<IAuthenticationService>();
			_eventTracker = TinyIoCContainer.Current.Resolve<IEventTracker>();
		}

        public static void AddDevice(this object device)
		{
			// A null device, or one whose ToString gives null or empty, is ignored and nothing is
			// tracked.
			if (string.IsNullOrEmpty(device?.ToString()))
			{
				return;
			}

			// The new GUID survives only in the printer branch; each other branch overwrites it
			// with the device's own identifier.
			string deviceId = Guid.NewGuid().ToString();
			string deviceName = device.ToString();
			string deviceType;
			string deviceConnectionType = string.Empty;
			// A CardReader takes this branch only when its Device is set; otherwise it falls
			// through to the later type checks.
			if (device is CardReader fromLib && fromLib.Device != null)
			{
				// devices from our library
				deviceId = fromLib.InternalDeviceIdentifier;
				// Name prefixes map to fixed type labels: "CHB30" gives "C3X", "CHB2A" gives "C2X
				// - v2", "CHB20" gives "C2X"; any other name keeps the library's own device type.
				deviceName = fromLib.InternalDeviceName;
				// customize C2X and C3X names to not just be "LORBETIX"
				if (fromLib.InternalDeviceName.StartsWith("CHB30"))
				{
					deviceType = "C3X";
				}
				else if (fromLib.InternalDeviceName.StartsWith("CHB2A"))
				{
					deviceType = "C2X - v2";
				}
				else if (fromLib.InternalDeviceName.StartsWith("CHB20"))
				{
					deviceType = "C2X";
				}
				else
				{
					deviceType = fromLib.InternalDeviceType.ToString();
				}
				deviceConnectionType = fromLib.InternalConnectionType.ToString();
			}
			else if (device is CardReaderDevice device1)
			{
				// LorbeTix reader
				deviceId = device1.Device?.Identifier;
				deviceName = device1.DeviceName;
				// customize C2X and C3X names to not just be "LORBETIX"
				if (device1.DeviceName.StartsWith("CHB30"))
				{
					deviceType = "C3X";
				}
				else if (device1.DeviceName.StartsWith("CHB2A"))
				{
					deviceType = "C2X - v2";
				}
				else if (device1.DeviceName.StartsWith("CHB20"))
				{
					deviceType = "C2X";
				}
				else
				{
					// With no underlying Device the type falls back to an empty string, while the
					// connection type below can stay null.
					deviceType = device1.Device?.DeviceType.ToString() ?? string.Empty;
				}
				deviceConnectionType = device1.Device?.ConnectionType.ToString();
			}
			else if (device is IBarcodeScanner device2)
			{
				// barcode scanner
				deviceId = device2.Id.ToString();
				deviceName = device2.Name;
				// Scanners carry no connection type, so that tag stays empty.
				deviceType = device2.Manufacturer;
			}
			else
			{
			    deviceConnectionType = string.Empty;
				// printer
				deviceType = PrinterType.Star.ToString();
				// Equals here is object.Equals, so only a value equal to one of the two print
				// description strings becomes System; every other remaining object is tagged Star.
				if (Equals(device, PrinterList.Androidprint.GetEnumDescription())
                      || Equals(device, PrinterList.Airprint.GetEnumDescription()))
				{
					deviceType = PrinterType.System.ToString();
				}
			}

			// DistrictSID comes from the current user's ClientKey, so GetUserDetails must return
			// details at this point.
			var tags = new Dictionary<string, string>
			{
				[DeviceId] = deviceId,
				[DeviceName] = deviceName,
				[DeviceType] = deviceType,
				[DeviceConnectionType] = deviceConnectionType,
				[DistrictSID] = _authenticationService.GetUserDetails().ClientKey,
				[DevicePlatform] = DeviceInfo.Platform.ToString(),
				[DeviceIdiom] = DeviceInfo.Idiom.ToString()
			};

			_eventTracker.TrackEvent(AddDeviceKey, tags);
		}

		/// <summary>
		/// Returns the Description attribute text of the enum member, or its name when it has none.
		/// </summary>
		private static string GetEnumDescription(this System.Enum enumValue)
		{
			var output = enumValue.ToString();
			var descriptionAttributes = (DescriptionAttribute[])enumValue.GetType().GetField(output).GetCustomAttributes(typeof(DescriptionAttribute), false);

			return descriptionAttributes.Length > 0 ? descriptionAttributes[0].Description : output;
		}
	}
}
