/*
 * Runs a pairing step that polls the scanner service for up to ten seconds, picks the first
 * scanner whose manufacturer mentions "socket", registers it and records it as the paired device.
 * Init holds the whole flow and reports progress through IsScanning and Status, which it updates
 * by posting to the main thread so bound UI changes from async work. Failure paths set a message
 * and usually show Back rather than throwing. On Android a failed registration also reveals a
 * command that opens the companion app's store page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.ViewModels
{
    public sealed class SocketMobileStep3 : StepBase
    {
        private bool _isScanning;
        private readonly IYuleLog _log;
        /// <summary>
        /// Shown until Init posts its first status change.
        /// </summary>
        private string _status = "Looking For Scanners...";
        private ICommand _openPlayStoreCommand;
        private bool _playStoreVisible;

        public bool IsScanning
        {
            get => _isScanning;
            set => SetProperty(ref _isScanning, value);
        }

        public string Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        /// <summary>
        /// Next stays hidden whatever the outcome, so this step is left through Back.
        /// </summary>
        public override bool NextVisible => false;

        public SocketMobileStep3(int step, IScannerService scannerService) : base(step, scannerService)
        {
            // The type override passes this class to the logger factory.
            _log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", GetType() } });
            BackVisible = false;
            PlayStoreVisible = false;
        }

        public override bool IsValid => true;

        public bool PlayStoreVisible
        {
            get => _playStoreVisible;
            set => SetProperty(ref _playStoreVisible, value);
        }

        public ICommand OpenPlayStoreCommand
        {
            get
            {
                // Built once and cached; can-execute is true only on Android, so a bound button
                // stays disabled on other platforms.
                return _openPlayStoreCommand ?? (_openPlayStoreCommand = new AsyncCommand(
                    async () =>
                    {
                        await Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.socketmobile.companion", BrowserLaunchMode.External);
                    },
                    (obj) => Device.RuntimePlatform == Device.Android));
            }
        }

        public override async Task Init()
        {
            BackVisible = false;
            InvokeOnMainThread(true);
            // Assigned inside the lambda so the list from the successful poll is still available
            // after Retry returns.
            IReadOnlyList<IBarcodeScanner> scanners = null;
            // With a 10 s timeout and 500 ms pause this gives roughly 20 polls; a null list counts
            // as no scanners.
            if (!await Retry(() =>
                {
                    scanners = ScannerService.GetAvailableScanners();
                    return scanners?.Any() ?? false;
                }, TimeSpan.FromSeconds(10), TimeSpan.FromMilliseconds(500)))
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android an empty result may come from missing permissions; this path
                    // returns without showing Back.
                    var notAllowedPermissions = ScannerService.NotAllowedPermissions();
                    if (notAllowedPermissions.Count > 0)
                    {
                        _log.Debug(() => "BLUETOOTH_CONNECT permission not given");
                        InvokeOnMainThread("There is an issue with bluetooth connection permission.  Close and try again.");
                        // Early returns skip the final InvokeOnMainThread(false), so the flag is
                        // cleared here instead.
                        IsScanning = false;
                        return;
                    }
                }
                _log.Debug(() => "No socket mobile scanners found");
                InvokeOnMainThread("Unable to locate any socket scanners.  Did you pair the scanner to the device?");
                BackVisible = true;
                IsScanning = false;
                return;
            }
            // ToLower makes the match case-insensitive and null manufacturers are skipped; with
            // several matches the first wins.
            var socket = scanners.FirstOrDefault(x => x.Manufacturer != null && x.Manufacturer.ToLower().Contains("socket"));
            if (socket != null)
            {
                _log.Debug(()=>$"Scanner with id {socket.Id} found");
                InvokeOnMainThread("Scanner Found, Initializing Scanner...");
                if (await ScannerService.RegisterScanner(socket))
                {
                    _log.Debug(() => $"Scanner with id {socket.Id} successfully registered");
                    InvokeOnMainThread("Scanner Initialized Successfully");
                    // Saving the id is optional: without a registered IPersist the device is still
                    // added but no id is stored.
                    if (TinyIoCContainer.Current.TryResolve<IPersist>(out var persist))
                    {
                        persist.SetValue("PairedScannerId", socket.Id.ToString());
                    }
                    AddDeviceHelper.AddDevice(socket);
                }
                else
                {
                    _log.Debug(() => $"Scanner with id {socket.Id} failed registration");
                    BackVisible = true;
                    // Platforms other than Android and iOS get only Back, with the status left at
                    // "Scanner Found...".
                    switch (Device.RuntimePlatform)
                    {
                        case Device.Android:
                        {
                            InvokeOnMainThread("Scanner Failed Initialization.  Did you install the socket mobile companion app?");
                            PlayStoreVisible = true;
                            break;
                        }
                        case Device.iOS:
                        {
                            InvokeOnMainThread("Scanner Failed Initialization.  Go back to try again.");
                            break;
                        }
                    }
                }
            }
            else
            {
                BackVisible = true;
                InvokeOnMainThread("Unable To Find Any Paired Socket Scanners.  Go back to try again.");
            }
            // Reached on every path without an early return, after the status messages were
            // queued.
            InvokeOnMainThread(false);
        }
        
        private void InvokeOnMainThread(string text)
        {
            InvokeOnMainThread(() => Status = text);
        }

        private void InvokeOnMainThread(bool scanning)
        {
            InvokeOnMainThread(() => IsScanning = scanning);
        }
        /// <summary>
        /// Posts the action and returns at once, so Init never waits for the UI to update; posted
        /// actions run in order.
        /// </summary>
        private void InvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
        
        /// <summary>
        /// Calls func at least once, even with a zero timeout. Elapsed time is checked after the
        /// pause, so it can run past the timeout by up to one call and one pause. A success on the
        /// third call returns true after about 1 s.
        /// </summary>
        private async Task<bool> Retry(Func<bool> func, TimeSpan timeout, TimeSpan pause)
        {
            var sw = Stopwatch.StartNew();
            do
            {
                if (func())
                {
                    return true;
                }

                await Task.Delay((int)pause.TotalMilliseconds);
            } while (sw.Elapsed < timeout);
            return false;
        }
    }
}
