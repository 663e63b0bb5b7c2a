/*
 * Checks the connected card reader for over-the-air updates and decides whether EMV payments are
 * allowed. RunOtaUpdateChecker asks IUpdateOverAir for targets; with none, it sets EmvAllowed only
 * when HasMinimumConfig finds a new enough config on the reader. With updates, RunUpdate prompts
 * the user on the main thread and checks the battery. NavigateToOta then hands the targets to the
 * navigation context before opening the OtaUpdate route. A single-slot semaphore keeps one check
 * running at a time.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Interfaces;
using TinyIoC;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class OtaUpdateChecker
    {
        /// <summary>
        /// Minimum config per serial prefix; only the first run of digits in each value is
        /// compared, so "ANHE_CALNOREN_v23" needs 23 or more.
        /// </summary>
        public static IDictionary<string, string> _configVersions = new Dictionary<string, string>
        {
            { "CHB20", "ANHE_CALNOREN_v23" },
            { "CHB2A", "ANHE_CALNOREN_v1" },
            { "CHB30", "ANHE_CALNOREN_v6" }
        };
        public static Action DeviceConnected { get; set; }
        private static readonly IApplicationSettings _settings;
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// TryResolve leaves _settings null when no IApplicationSettings is registered; the
        /// no-update path checks for that.
        /// </summary>
        static OtaUpdateChecker()
        {
            TinyIoCContainer.Current.TryResolve(out _settings);
        }

        public static async Task RunOtaUpdateChecker()
        {
            // already running
            if (_semaphore.CurrentCount <= 0)
            {
                return;
            }

            // A caller that finds the slot taken returns at once instead of queueing. The count
            // check and this wait are separate steps, so a caller arriving between them waits
            // here.
            await _semaphore.WaitAsync();
            try
            {
                // Returns inside try still reach finally, so the semaphore is released on every
                // path, including a thrown exception.
                if (!TinyIoCContainer.Current.TryResolve<IUpdateOverAir>(out var updateOverAir))
                {
                    return;
                }

                // A null service or null task is replaced by targets built from null, so the code
                // below still has an object to inspect.
                var otaTargets = await (updateOverAir?.CheckForUpdates() ?? Task.FromResult(new OTATargets(null))) ;

                // we didn't have an update available
                if (!otaTargets.HasUpdates)
                {
                    // do we have an up-to-date config?
                    // if so, enable EMV & exit
                    if (_settings == null || !TinyIoCContainer.Current.TryResolve<IReaderProvider>(out var provider) || !HasMinimumConfig(provider))
                    {
                        // Without settings, a reader provider or a new enough config, EmvAllowed
                        // is left as it was.
                        return;
                    }

                    // we have an up-to-date config, enable emv & exit
                    _settings.EmvAllowed = true;
                    return;
                }

                // we did have an update available, let's start the process
                await RunUpdate(otaTargets);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Each Later answer and each failed battery check returns without navigating. EMV is
        /// switched on when the targets carry no config update, and switched off only when the user
        /// declines the second, config-required prompt.
        /// </summary>
        private static async Task RunUpdate(OTATargets result)
        {
            if (!TinyIoCContainer.Current.TryResolve<IReaderProvider>(out var provider))
            {
                return;
            }

            var msg = $"Update may take up to 15 minutes to complete.";
            var update = false;
            //ask user if it's ok to update
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                // The lambda assigns the captured update flag; awaiting the main-thread call makes
                // the answer visible before it is read below.
                update = await Shell.Current.DisplayAlert("Information", $"There is an update to your connected card reader. Would you like to update now? {msg}", "Update",
                    "Later");
            });

            // check their battery level first, we require at least 50%
            // for updating firmware
            async Task<bool> CheckBattery()
            {
                // No device info stops the update with a warning to reconnect.
                var info = provider?.CurrentDevice?.DeviceInfo;
                if (info == null)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await Shell.Current.DisplayAlert("Warning", "Device must be on & connected to MSBA to continue. Please re-connect the device and try again.", "Ok");
                    });
                    return false;
                }
                
                // Strictly greater than 50, so a reader at exactly 50% is refused.
                var retVal = info.BatteryPercentage > 50;
                if (!retVal)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await Shell.Current.DisplayAlert("Warning",
                            $"Device battery must be greater than 50%. Please plug in and charge before continuing. Current battery level {info.BatteryPercentage}%",
                            "Ok");
                    });
                }

                return retVal;
            }

            // user said yes, do the update
            if (update)
            {
                // A failed battery check leaves EmvAllowed unchanged.
                if (!await CheckBattery())
                {
                    return;
                }

                // A firmware-only update does not block EMV, so it is allowed before leaving for
                // the update page.
                if (!result.HasConfigUpdate)
                {
                    _settings.EmvAllowed = true;
                }

                await NavigateToOta(result);

                return;
            }

            // config is up to date, EMV is allowed
            if (!result.HasConfigUpdate)
            {
                // Declining a firmware-only update still allows EMV.
                _settings.EmvAllowed = true;
                return;
            }

            // ask user if it's ok to update
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                // This second prompt is reached only when the config itself is out of date.
                update = await Shell.Current.DisplayAlert("Warning", "In order to accept dip/tap payments you will need to update your connected card reader. " + msg, "Update",
                    "Later");
            });

            // user said yes, do the update
            if (update)
            {
                // Accepting but failing the battery check navigates nowhere and leaves EmvAllowed
                // as it was.
                if (await CheckBattery())
                {
                    await NavigateToOta(result);
                }
            }
            // user said no, we DON'T allow EMV
            else
            {
                _settings.EmvAllowed = false;
            }

        }
        private static async Task NavigateToOta(OTATargets result)
        {
            // navigate to the ota update page
            if (!TinyIoCContainer.Current.TryResolve<INavigationContext>(out var navigationContext))
            {
                return;
            }

            // Targets are pushed under "OTATargets" before navigation, so they are in the context
            // by the time the route opens.
            navigationContext.Push("OTATargets", result);
            await MainThread.InvokeOnMainThreadAsync(() => Shell.Current.GoToAsync("OtaUpdate"));
        }

        public static bool HasMinimumConfig(IReaderProvider provider)
        {
            if (provider?.CurrentDevice?.DeviceInfo == null)
            {
                return false;
            }

            var deviceInfo = provider.CurrentDevice.DeviceInfo;
            // Takes the first five characters, but only of serials at least six long; shorter ones
            // get an empty prefix and fail the lookup.
            var shortSerial = string.IsNullOrEmpty(deviceInfo.SerialNumber) || deviceInfo.SerialNumber.Length < 6
                ? string.Empty
                : deviceInfo.SerialNumber.Substring(0, 5);
            // device must be a C2X or C3X
            if (!_configVersions.ContainsKey(shortSerial))
            {
                return false;
            }

            // must have ANHE_CALNOREN_ in DeviceInfo.DeviceSettingVersion
            if (!(deviceInfo.DeviceSettingVersion?.StartsWith("ANHE_CALNOREN_") ?? false))
            {
                return false;
            }

            var requiredConfigVersion = _configVersions[shortSerial];
            // Example: a "CHB20" reader reporting "ANHE_CALNOREN_v25" yields 25 against the
            // required 23 and passes, while "_v22" fails.
            var hasMinimumConfigVersion = Regex.Match(deviceInfo.DeviceSettingVersion, "\\d+");
            var requiredMinimumConfigVersion = Regex.Match(requiredConfigVersion, "\\d+");
            if (!hasMinimumConfigVersion.Success || !requiredMinimumConfigVersion.Success)
            {
                return false;
            }

            // A digit run too long for int fails the parse and counts as not meeting the minimum.
            if (!int.TryParse(hasMinimumConfigVersion.Value, out var actual) || !int.TryParse(requiredMinimumConfigVersion.Value, out var required))
            {
                return false;
            }

            return actual >= required;
        }
    }
}
