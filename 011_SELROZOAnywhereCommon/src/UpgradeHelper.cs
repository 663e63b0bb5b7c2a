/*
 * Runs one-time upgrade steps keyed by app version. A single UpgradeHelper, created by the static
 * constructor, maps versions to IUpdateApp steps, and CheckUpgrade normalises the current version
 * string and runs the matching step if there is one. In production it acts only on the first
 * launch of a version; elsewhere it acts on every call. The registered step for 14.2.0 adds the
 * session's card reader and printer type, then the scanner service's registered scanner, through
 * AddDeviceHelper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common;
using TinyIoC;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Common
{
    public sealed class UpgradeHelper
    {
        static UpgradeHelper()
        {
            Current = new UpgradeHelper();
        }

        IDictionary<Version, IUpdateApp> _updates = new Dictionary<Version, IUpdateApp>();

        UpgradeHelper()
        {
            var fourTeenOneUpdate = new FourteenTwoUpdate();

            _updates.Add(fourTeenOneUpdate.Version, fourTeenOneUpdate);
        }

        public static UpgradeHelper Current { get; }

        /// <summary>
        /// Resolved lazily from the container and cached once found; a failed lookup is tried again
        /// on the next access.
        /// </summary>
        static IApplicationSettings _settings;
        static IApplicationSettings Settings
        {
            get
            {
                if (_settings is null)
                {
                    TinyIoCContainer.Current.TryResolve(out _settings);
                }
                return _settings;
            }
        }

        public async Task CheckUpgrade(AppData data)
        {
            // If it's a public release, check firstLaunch bool.
            if (Settings.Environment is ApplicationEnvironment.Production)
            {
                if (!data.IsFirstLaunchForCurrentVersion)
                {
                    return;
                }
            }

            if (!Version.TryParse(data.CurrentVersion, out var currentVersion))
            {
                return;
            }

            currentVersion = new Version(currentVersion.Major, currentVersion.Minor, Math.Max(0, currentVersion.Build));
            if (!_updates.ContainsKey(currentVersion))
            {
                return;
            }
            await _updates[currentVersion].Update();
        }
    }

    public class FourteenTwoUpdate : IUpdateApp
    {
        public Version Version => new Version(14, 2, 0);

        public async Task Update()
        {
            // Without a session, no device is added, not even the scanner.
            if (!TinyIoCContainer.Current.TryResolve<IAppSession>(out var session))
            {
                return;
            }

            AddDeviceHelper.AddDevice(session?.UserSettings?.CardReader);
            AddDeviceHelper.AddDevice(session?.UserSettings?.PrinterType);

            if (!TinyIoCContainer.Current.TryResolve<IScannerService>(out var scanner))
            {
                return;
            }

            AddDeviceHelper.AddDevice(scanner.RegisteredScanner);
        }
    }

    public class AppData
    {
        public string CurrentVersion { get; set; }
        public bool IsFirstLaunchForCurrentVersion { get; set; }
    }
}
