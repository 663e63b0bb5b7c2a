/*
 * Runs over-the-air updates on the connected card reader while showing progress. When the view
 * appears, it clears OtaUpdateChecker's connect hook and refuses a battery under 50 percent. It
 * then applies the config, firmware and key profile updates in that order, each only if the popped
 * targets ask for it. Progress text from the updater event is copied to OtaProgress. ShutDown
 * detaches that handler and restores the hook, so later connections trigger the checker again.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class OtaUpdateViewModel : ViewModelBase
    {
        private readonly IUpdateOverAir _ota;
        private readonly IReaderProvider _readerProvider;
        private OTATargets _targets;
        private string _otaProgress;
        private bool _finished;
        private string _header;

        public string OtaProgress
        {
            get => _otaProgress;
            set => SetProperty(ref _otaProgress, value);
        }

        public string Header
        {
            get => _header;
            set => SetProperty(ref _header, value);
        }

        public bool Finished
        {
            get => _finished;
            set => SetProperty(ref _finished, value);
        }

        public OtaUpdateViewModel(INavigationContext ctx, IUpdateOverAir ota, IReaderProvider readerProvider)
        {
            _ota = ota;
            _readerProvider = readerProvider;
            _ota.OnOTAProgress += OnOtaProgress;
            // Targets are read once here; RunUpdates expects them to be present.
            _targets = ctx.Pop<OTATargets>("OTATargets", false);
        }

        private void OnOtaProgress(string obj)
        {
            OtaProgress = obj;
        }

        public override async Task ViewAppearing()
        {
            await base.ViewAppearing();
           
            // Cleared so that the reader reconnecting during an update does not start another
            // check; ShutDown puts it back.
            OtaUpdateChecker.DeviceConnected = null;
            var current = _readerProvider.CurrentDevice.DeviceInfo;
            // With no device info nothing runs and Finished stays false.
            if(current is null)
                return;
            
            // A reading of 49 navigates back and then shows the alert with that level, while 50
            // proceeds.
            if(current.BatteryPercentage < 50)
            {
                await Shell.Current.GoToAsync("..");
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    return Shell.Current.DisplayAlert("Error",
                        $"Device battery must be greater than 50%. Current battery level {_readerProvider.CurrentDevice.DeviceInfo.BatteryPercentage}%", "Ok");
                });
                
                return;
            }

            await RunUpdates();
        }

        public override async Task ShutDown()
        {
            await base.ShutDown();
            _ota.OnOTAProgress -= OnOtaProgress;
            OtaUpdateChecker.DeviceConnected = () =>
            {
                OtaUpdateChecker.RunOtaUpdateChecker();
            };
        }

        private async Task RunUpdates()
        {
            // The source is disposed when RunUpdates returns, so the callback can fire only while
            // updates are still running after 20 minutes. It changes only the displayed state,
            // because the token is not passed to the update calls.
            using var cts = new CancellationTokenSource(TimeSpan.FromMinutes(20));
            cts.Token.Register(() =>
            {
                // Skips the timeout message if the updates already completed.
                if(Finished)
                    return;
                Header = string.Empty;
                OtaProgress = "Updates timed out...";
                Finished = true;
            });
            
            if (_targets.HasConfigUpdate)
            {
                Header = "Updating device configuration";
                var result = await _ota.UpdateConfig(_targets.TargetConfigVersion);
                Header = $"Config Update Completed, Result: {result.Success}";
                await AwaitDeviceRestart(result);

                // Read after the restart wait, so it reflects the device once it is back.
                var hasMinimumConfig = OtaUpdateChecker.HasMinimumConfig(_readerProvider);
                // The first two branches both allow EMV, so EmvAllowed ends up equal to
                // hasMinimumConfig whatever the update result was.
                if (result.Success == OTAResult.Success && hasMinimumConfig) 
                {
                    ApplicationSettings.EmvAllowed = true;  
                }
                else if (hasMinimumConfig)
                {
                    ApplicationSettings.EmvAllowed = true;
                }
                else
                {
                    ApplicationSettings.EmvAllowed = false;
                }

            }

            if (_targets.HasFirmwareUpdate)
            {
                Header = "Updating device firmware";
                var result = await _ota.UpdateFirmware(_targets.TargetFirmwareVersion);
                Header = $"Firmware Update Completed, Result: {result.Success}";
                await AwaitDeviceRestart(result);
            }

            if (_targets.HasKeyProfileUpdate)
            {
                Header = "Updating device key profile";
                var result = await _ota.UpdateKeyProfile(_targets.TargetKeyProfile);
                Header = $"Key profile update Completed, Result: {result.Success}";
                await AwaitDeviceRestart(result);
            }
            
            // Reached whatever each update returned; a failure shows only in the Header text.
            OtaProgress = $"Update Completed";
            Header = string.Empty;
            Finished = true;
        }

        private async Task AwaitDeviceRestart(OTAUpdateResult r)
        {
            // A failed update skips the wait and the reconnect, so the next stage starts at once.
            if (r.Success == OTAResult.Success)
            {
                OtaProgress = "Please wait for device to restart...";
                // A fixed 30-second pause gives the reader time to reboot before reconnecting.
                await Task.Delay(TimeSpan.FromSeconds(30));
                if (_readerProvider is IBluetoothService ble)
                {
                    // Only Bluetooth providers reconnect; the connect call is passed to
                    // RetryHelper with 3, a 3-second interval and true.
                    await RetryHelper.RetryOnOutcome(3, TimeSpan.FromSeconds(3), true, async () =>
                    {
                        return await ble.ConnectBluetoothDevice(_readerProvider.CurrentDevice);
                    });
                }
            }
        }
    }
}
