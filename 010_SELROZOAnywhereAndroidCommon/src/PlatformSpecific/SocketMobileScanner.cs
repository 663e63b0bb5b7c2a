/*
 * Wraps a Socket Mobile Capture helper as an IBarcodeScanner. Init subscribes to device arrival,
 * removal and terminate events, then opens the Capture client. Each arriving device is opened and
 * its decoded data is raised through OnScan as UTF-8 text. Close unsubscribes, aborts and closes
 * the client. _hasBeenInitialized makes repeated Init calls return true until Close clears it. A
 * Terminate event closes and reopens the client without awaiting either call.
 */
using SELROZO.Anywhere.Common.Interfaces;
using SocketMobile.Capture;
using System;
using System.Threading;
using System.Threading.Tasks;
using TinyIoC;
using Dravilio.Logging.Common;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class SocketMobileScanner : IBarcodeScanner
    {
        private IYuleLog _log;
        private CaptureHelper _helper;
        private bool _hasBeenInitialized;

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Manufacturer => Name;

        public bool IsConnected { get; set; }

        public event EventHandler<string> OnScan;

        public SocketMobileScanner()
        {
            // Uses Resolve rather than TryResolve, so construction throws when no IYuleLog is
            // registered. The helper takes the constructing thread's SynchronizationContext for
            // its events, which is null on a thread without one.
            _log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads() { { "type", this.GetType() } });
            _helper = new CaptureHelper()
            {
                DoNotUseWebSocket = true,
                ContextForEvents = SynchronizationContext.Current
            };
        }

        public async Task<bool> Close()
        {
            _helper.DeviceArrival -= OnDeviceArrival;
            _helper.DeviceRemoval -= OnDeviceRemoval;
            _helper.Terminate -= OnTerminate;
            // The flag is cleared before the abort, so a later Init reopens even if closing fails.
            _hasBeenInitialized = false;

            await _helper.SetAbortAsync();

            var result = await CloseClient();
            // Success depends only on the close result; the abort's result is not checked.
            return SktErrors.SKTSUCCESS(result);
        }

        public async Task<bool> Init()
        {
            if (_hasBeenInitialized == true)
            {
                return true;
            }

            // Removing the handlers before adding them keeps exactly one of each when Init runs
            // again after a failed attempt.
            _helper.DeviceArrival -= OnDeviceArrival;
            _helper.DeviceRemoval -= OnDeviceRemoval;
            _helper.Terminate -= OnTerminate;
            _helper.DeviceArrival += OnDeviceArrival;
            _helper.DeviceRemoval += OnDeviceRemoval;
            _helper.Terminate += OnTerminate;

            var result = await OpenClient();
            // Init succeeds only if the open result is success and IsConnected is true. OnScan is
            // set from that same result. On failure the flag stays false, so the next Init tries
            // again.
            return _hasBeenInitialized = SktErrors.SKTSUCCESS(result) && IsConnected;
        }

        private async Task<long> OpenClient()
        {
            _log.Debug(() => "[SocketMobileScanner] Opening Client");

            long result = 0;

            try
            {
                //Generated for android
                result = await _helper.OpenAsync("android:com.example.scannerapp", "YOUR_SOCKETMOBILE_DEVELOPER_ID", "YOUR_SOCKETMOBILE_APP_KEY");

                // Check if the connection returned any Errors.
                IsConnected = SktErrors.SKTSUCCESS(result);
                if (IsConnected == true)
                {
                    _log.Debug(() => "[SocketMobileScanner] Connected Successfully");
                }
                else
                {
                    _log.Debug(() => $"[SocketMobileScanner] Failed To Connect.  Result: {result}");
                }
            }
            catch (Exception ex)
            {
                _log.Error(() => "[SocketMobileScanner] failed to open scanner.", ex);
                // An exception leaves IsConnected false, so Init reports failure.
                IsConnected = false;
            }
            return result;
        }

        private Task<long> CloseClient()
        {
            _log.Debug(() => "[SocketMobileScanner] Closing Client");
            return _helper.CloseAsync();
        }

        private void OnDecodedData(object sender, CaptureHelper.DecodedDataArgs e)
        {
            _log.Debug(() => "[SocketMobileScanner] DecodedData Begin.  DecodedData: " + e?.DecodedData?.DataToUTF8String);

            OnScan?.Invoke(this, e.DecodedData.DataToUTF8String);

            _log.Debug(() => "[SocketMobileScanner] DecodedData End");
        }

        private void OnDeviceArrival(object sender, CaptureHelper.DeviceArgs e)
        {
            try
            {
                _log.Debug(() => "[SocketMobileScanner] Device Arrival.  Device: " + e?.CaptureDevice?.DeviceTypeName);

                // The device open is not awaited, and decoded data is subscribed right after it
                // starts.
                e.CaptureDevice.OpenAsync();
                e.CaptureDevice.DecodedData += OnDecodedData;
            }
            catch (Exception ex)
            {
                _log.Error(() => "[SocketMobileScanner] Error at device open.", ex);
            }
        }

        private void OnDeviceRemoval(object sender, CaptureHelper.DeviceArgs e)
        {
            try
            {
                _log.Debug(() => "[SocketMobileScanner] Device Removal.  Device: " + e?.CaptureDevice?.DeviceTypeName);

                // Closes the departing device and detaches the decode handler, so a returning
                // device is not subscribed twice.
                e.CaptureDevice.CloseAsync();
                e.CaptureDevice.DecodedData -= OnDecodedData;
            }
            catch (Exception ex)
            {
                _log.Error(() => "[SocketMobileScanner] Error at device close.", ex);
            }
        }

        private void OnTerminate(object sender, CaptureHelper.TerminateArgs e)
        {
            try
            {
                _log.Debug(() => "[SocketMobileScanner] Terminate.");

                // Restarts the client after the Capture service terminates, starting the close and
                // then the open without awaiting either.
                CloseClient();
                OpenClient();
            }
            catch (Exception ex)
            {
                _log.Error(() => "[SocketMobileScanner] Error at open/close of helper.", ex);
            }
        }
    }
}
