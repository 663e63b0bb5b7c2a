/*
 * Adapts the card reader controller's callback interface to the core reader model. Each callback
 * turns the controller's Java enums, hashtables and Bluetooth devices into core types, then
 * reports them through inherited handlers such as OnLog, OnSwipe, OnEmv and OnReaderError. One
 * TaskCompletionSource, installed with SetTcs before a request is sent, is completed by the
 * callback that answers it, so callers can await connection, device info, card checks and
 * transaction results. Completion goes through TrySet methods, so only the first completing
 * callback decides the awaited value and later ones leave it unchanged. The constructor obtains
 * the controller with this instance as its listener.
 */
using Android.Bluetooth;
using Com.Lorbetix.Bbdevice;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Helpers;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using Java.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CALNOREN.Card.Reader.Devices.C2X
{
    /// <summary>
    /// Implements the controller listener interface; callbacks that are not needed still need
    /// bodies for the interface, which is why many below are empty.
    /// </summary>
    internal sealed class Listener : BaseController,
        BBDeviceController.IBBDeviceControllerListener
    {
        /// <summary>
        /// Pending wait, or null when nothing is awaited, so every use goes through ?. or a null
        /// check. Its object result lets callbacks hand back different values: a device, a bool, a
        /// Tuple&lt;bool, string&gt;, a DeviceInfo, a converted check card or transaction result,
        /// or null.
        /// </summary>
        private TaskCompletionSource<object> _tcs;
        /// <summary>
        /// Set only by a successful OnReturnEmvCardNumber, just before card data is requested from
        /// the controller.
        /// </summary>
        private string _cardNumber;
        /// <summary>
        /// Receives the same device list as OnBluetoothDevicesArrived on each scan result callback.
        /// </summary>
        internal Action<IEnumerable<IDevice>> InternalArrival { get; set; }

        /// <summary>
        /// Raised when a scan stops, when it times out and when the device powers down, so anything
        /// waiting on a scan ends in all three cases.
        /// </summary>
        internal Action OnBluetoothScanStopped { get; set; }

        /// <summary>
        /// Passing this to GetInstance makes this object the receiver of the controller callbacks
        /// below.
        /// </summary>
        internal Listener(Android.Content.Context context)
            => Controller = BBDeviceController.GetInstance(context, this);

        #region IBBDeviceControllerListener Implementatons

        /// <summary>
        /// Set once by the constructor; callbacks use it to answer the reader, for example to start
        /// or stop audio, select an application, confirm or request card data.
        /// </summary>
        internal BBDeviceController Controller { get; }
        /// <summary>
        /// Completes an audio auto configuration wait with a Tuple of the success flag and the
        /// string passed by the controller.
        /// </summary>
        public void OnAudioAutoConfigCompleted(bool p0, string p1)
            => _tcs?.TrySetResult(new Tuple<bool, string>(p0, p1));

        public void OnAudioAutoConfigError(BBDeviceController.AudioAutoConfigError p0)
        {
            OnLog?.Invoke(GetLog($"{p0}", LogType.Error));
            // An error completes the same wait with false instead of a tuple, so the awaiter has
            // to check the result type.
            _tcs?.TrySetResult(false);
        }
        public void OnAudioAutoConfigProgressUpdate(double p0)
            => OnLog?.Invoke(GetLog($"Progress {p0}", LogType.Info));

        public void OnAudioDevicePlugged()
        {
            OnLog?.Invoke(GetLog("Audio device plugged in", LogType.Connection));
            // Starts audio only when the controller is not already in audio mode, so a repeated
            // plug event does not restart it.
            if (Controller.GetConnectionMode() != BBDeviceController.ConnectionMode.Audio)
            {
                Controller.StartAudio();
            }
        }

        public void OnAudioDeviceUnplugged()
        {
            OnLog?.Invoke(GetLog("Audio device unplugged", LogType.Disconnect));
            // Stops audio only when audio is the active mode, so an unplug leaves any other
            // connection mode alone.
            if (Controller.GetConnectionMode() == BBDeviceController.ConnectionMode.Audio)
            {
                Controller.StopAudio();
            }
        }

        public void OnBTConnected(BluetoothDevice p0)
        {
            var device = GetDevice(p0);
            OnLog?.Invoke(GetLog($"Bluetooth connected", LogType.BluetoothConnected, new Dictionary<string, string> {
                { "Name", device.Name },
                { "Identifier", device.Identifier },
                { "State", $"{device.State}" } }));
            // Completes a pending connect wait with the converted device.
            _tcs?.TrySetResult(device);
        }

        public void OnBTDisconnected()
        {
            OnLog?.Invoke(GetLog("Bluetooth disconnected", LogType.BluetoothDisconnected));
            // Reports the inherited CurrentDevice as the one lost, then completes any pending wait
            // with true.
            OnBluetoothDisconnected?.Invoke(CurrentDevice);
            _tcs?.TrySetResult(true);
        }

        public void OnBTRequestPairing()
            => OnLog?.Invoke(GetLog("Bluetooth pairing requested", LogType.BluetoothPairing));

        public void OnBTReturnScanResults(IList<BluetoothDevice> p0)
        {
            // A null list becomes an empty list and null entries are dropped, because GetDevice
            // returns null for them; handlers therefore always get a non-null list.
            var devices = (p0?.Select(GetDevice).Where(x => x != null).ToList()) ?? Enumerable.Empty<C2XDevice>().ToList();
            // GroupBy makes the dictionary keys unique. Example: two devices named R with
            // identifiers A and B give the single entry R = "A,B".
            OnLog?.Invoke(GetLog($"Bluetooth scan results returned", LogType.BluetoothScan, devices.GroupBy(x => x.Name ?? string.Empty).ToDictionary(g => g.Key, g => string.Join(",", g.Select(x => x.Identifier)))));
            // The same list object goes to the public handler and then to InternalArrival.
            OnBluetoothDevicesArrived?.Invoke(devices);
            InternalArrival?.Invoke(devices);
        }

        public void OnBTScanStopped()
        {
            OnLog?.Invoke(GetLog("Bluetooth scan stopped", LogType.BluetoothScanStopped));
            // Scan stop and scan timeout below raise the same handler, so listeners cannot tell
            // them apart except through the log type.
            OnBluetoothScanStopped?.Invoke();
        }

        public void OnBTScanTimeout()
        {
            OnLog?.Invoke(GetLog("Bluetooth scan timed out", LogType.BluetoothScanTimeout));
            OnBluetoothScanStopped?.Invoke();
        }

        public void OnBarcodeReaderConnected()
            => OnLog?.Invoke(GetLog("Barcode reader connected", LogType.BarcodeConnected));

        public void OnBarcodeReaderDisconnected()
            => OnLog?.Invoke(GetLog("Barcode reader disconnected", LogType.BarcodeDisconnected));

        public void OnBatteryLow(BBDeviceController.BatteryStatus p0)
        {
            OnLog?.Invoke(GetLog("Batter is low", LogType.BatteryLow));
            ConvertEnum<Core.Enums.BatteryStatus>(p0);
        }

        public void OnDeviceDisplayingPrompt()
            => OnLog?.Invoke(GetLog("Device displaying prompt", LogType.DeviceDisplayPrompt));

        public void OnDeviceHere(bool p0)
            => OnLog?.Invoke(GetLog("Device arrived", LogType.DeviceArrived));

        public void OnDeviceReset(bool p0, BBDeviceController.DeviceResetReason p1)
        {
            // Matches the controller's reason to DeviceReset by its exact name; a name with no
            // matching member is logged as None.
            if (!Enum.TryParse(p1.ToString(), out DeviceReset reason))
            {
                reason = DeviceReset.None;
            }
            OnLog?.Invoke(GetLog("Device reset", LogType.DeviceReset, new Dictionary<string, string> { { "Reason", $"{reason}" } }));
        }

        public void OnDeviceResetAlert(int p0)
            => OnLog?.Invoke(GetLog("Device reset alert", LogType.DeviceResetAlert));

        public void OnEnterStandbyMode()
            => OnLog?.Invoke(GetLog("Device entering standby", LogType.DeviceStandbyMode));

        public void OnError(BBDeviceController.Error p0, string p1)
        {
            // Uses the controller's message when present, otherwise the error's enum name. The
            // type comes from ConvertEnum, which yields the default ErrorType when no name
            // matches.
            var error = new ReaderError { ErrorMessage = string.IsNullOrEmpty(p1) ? p0.ToString() : p1, ErrorType = ConvertEnum<ErrorType>(p0) };
            OnReaderError?.Invoke(error);
        }

        public void OnHardwareFunctionalTestResult(int p0, int p1, string p2)
            => OnLog?.Invoke(GetLog("Hardware functional test result", LogType.HardwareFunctionalTestResult));

        public void OnNoAudioDeviceDetected()
            => OnLog?.Invoke(GetLog("No audio device detected", LogType.AudioNotDetected));

        public void OnPowerButtonPressed()
            => OnLog?.Invoke(GetLog("Power button pressed", LogType.PowerButtonPressed));

        public void OnPowerConnected(BBDeviceController.PowerSource p0, BBDeviceController.BatteryStatus p1)
        {
            // Source and battery status are converted by name only to be written into the log
            // properties.
            var src = ConvertEnum<PowerSource>(p0);
            var bat = ConvertEnum<Core.Enums.BatteryStatus>(p1);
            OnLog?.Invoke(GetLog("Power connected", LogType.PowerConnected, new Dictionary<string, string> { { "Source", $"{src}" }, { "Battery", $"{bat}" } }));
        }

        public void OnPowerDisconnected(BBDeviceController.PowerSource p0)
        {
            var src = ConvertEnum<PowerSource>(p0);
            OnLog?.Invoke(GetLog("Power disconnected", LogType.PowerDisconnected, new Dictionary<string, string> { { "Source", $"{src}" } }));
        }

        public void OnPowerDown()
        {
            OnLog?.Invoke(GetLog("Powering down", LogType.DeviceStop));
            // Powering down reports both a stopped scan and a disconnect of the current device.
            OnBluetoothScanStopped?.Invoke();
            OnBluetoothDisconnected?.Invoke(CurrentDevice);
        }
        /// <summary>
        /// Print callbacks are accepted and ignored.
        /// </summary>
        public void OnPrintDataCancelled()
        { }
        public void OnPrintDataEnd()
        { }
        public void OnRequestAmountConfirm(Hashtable p0)
            => OnLog?.Invoke(GetLog("Request amount confirm", LogType.RequestAmountConfirm));

        public void OnRequestClearDisplay()
            => OnLog?.Invoke(GetLog("Request clear display", LogType.RequestClearDisplay));

        public void OnRequestDisplayAsterisk(string p0, int p1)
            => OnLog?.Invoke(GetLog("Request display asterisk", LogType.RequestDisplayAsterisk));

        public void OnRequestDisplayLEDIndicator(BBDeviceController.ContactlessStatus p0)
            => OnLog?.Invoke(GetLog("Request display LED indicator", LogType.RequestDisplayLEDIndicator));

        public void OnRequestDisplayText(BBDeviceController.DisplayText p0, string p1)
            => OnLog?.Invoke(GetLog("Request display text", LogType.RequestDisplayText));

        public void OnRequestFinalConfirm()
        {
            OnLog?.Invoke(GetLog("Request final confirm", LogType.RequestFinalConfirm));
            // Always answers the final confirmation with true, so the reader goes on without
            // waiting for input from this code.
            Controller.SendFinalConfirmResult(true);
        }

        public void OnRequestKeypadResponse()
            => OnLog?.Invoke(GetLog("Request keypad response", LogType.RequestKeypadResponse));

        public void OnRequestManualPanEntry(BBDeviceController.ManualPanEntryType p0)
        { }

        public void OnRequestOnlineProcess(string tlv)
        {
            OnLog?.Invoke(GetLog("Request online process", LogType.RequestOnlineProcess));
            // The TLV string is converted by the inherited ProcessTlv and handed to OnEmv;
            // whatever handles that event takes the online step from there.
            OnEmv?.Invoke(ProcessTlv(tlv));
        }

        public void OnRequestOtherAmount(BBDeviceController.AmountInputType p0)
        {
            var type = ConvertEnum<AmountInputType>(p0);
            OnLog?.Invoke(GetLog("Request other amount", LogType.RequestOtherAmount, new Dictionary<string, string> { { "InputType", $"{type}" } }));
        }

        public void OnRequestPinEntry(BBDeviceController.PinEntrySource p0)
        {
            var source = ConvertEnum<PinEntrySource>(p0);
            OnLog?.Invoke(GetLog("Request display text", LogType.RequestPinEntry, new Dictionary<string, string> { { "EntrySource", $"{source}" } }));
        }

        public void OnRequestPrintData(int p0, bool p1)
            => OnLog?.Invoke(GetLog("Request print data", LogType.RequestPrintData));

        public void OnRequestProduceAudioTone(BBDeviceController.ContactlessStatusTone p0)
        {
            var type = ConvertEnum<ContactlessStatusTone>(p0);
            OnLog?.Invoke(GetLog("Request product audio tone", LogType.RequestProduceAudioTone, new Dictionary<string, string> { { "ContactlessStatus", $"{type}" } }));
        }

        public void OnRequestSelectAccountType()
            => OnLog?.Invoke(GetLog("Request select account type", LogType.RequestSelectAccount));

        public void OnRequestSelectApplication(IList<string> p0)
        {
            OnLog?.Invoke(GetLog("Request select application", LogType.RequestSelectApplication));
            // A null or empty candidate list raises an error, and nothing is selected on the
            // reader.
            if (p0 == null || !p0.Any())
            {
                OnReaderError?.Invoke(new ReaderError
                {
                    ErrorType = ErrorType.EmvDataMissing,
                    ErrorMessage = "No applications to select"
                });
            }
            else if (p0.Count > 1 && OnApplicationRequest != null)
            {
                // With several candidates and a subscriber, the choice is handed out; the
                // subscriber answers later through SetApplication with the chosen Index.
                var apps = new List<ApplicationIdentifier>();
                for (var x = 0; x < p0.Count; x++)
                {
                    // Each entry is parsed as BER-TLV; a null parse leaves both tags null and the
                    // name empty.
                    var berData = BerEncoding.Parse(p0[x].ToString());
                    // The name prefers EMV tag 9F12 (Application Preferred Name) over tag 50
                    // (Application Label), decoded as ASCII. Example: an entry holding only tag 50
                    // with the bytes of "CREDIT" yields the name CREDIT.
                    var tag9f12 = berData?.FirstOrDefault(x => x.Tag == 0x9F12);
                    var tag50 = berData?.FirstOrDefault(x => x.Tag == 0x50);
                    apps.Add(new ApplicationIdentifier
                    {
                        Index = x,
                        Name = System.Text.Encoding.ASCII.GetString((tag9f12?.Value) ?? (tag50?.Value) ?? Array.Empty<byte>())
                    });
                }
                OnApplicationRequest?.Invoke(apps);
            }
            else
            {
                // A single candidate, or several with no subscriber, selects index 0 without
                // asking.
                Controller.SelectApplication(0);
            }
        }

        /// <summary>
        /// Index is the position in the list the reader offered, as set in the Index values built
        /// above.
        /// </summary>
        public void SetApplication(int index, string p0) 
            => Controller.SelectApplication(index);

        public void OnRequestSetAmount()
            => OnLog?.Invoke(GetLog("Request set amount", LogType.RequestSetAmount));

        public void OnRequestStartEmv()
            => OnLog?.Invoke(GetLog("Request start emv", LogType.RequestStartEmv));

        public void OnRequestTerminalTime()
            => OnLog?.Invoke(GetLog("Request terminal time", LogType.RequestTerminalTime));

        /// <summary>
        /// VirtuCrypt and CAPK location callbacks are ignored.
        /// </summary>
        public void OnRequestVirtuCryptPEDIResponse(bool p0, Hashtable p1)
        { }

        public void OnRequestVirtuCryptPEDKResponse(bool p0, Hashtable p1)
        { }

        public void OnReturnAccountSelectionResult(BBDeviceController.AccountSelectionResult p0, int p1)
        {
            var result = ConvertEnum<Core.Enums.AccountSelectionResult>(p0);
            OnLog?.Invoke(GetLog("Return account selection result", LogType.ReturnAccountSelection, new Dictionary<string, string> { { "SelectionResult", $"{result}" } }));
        }

        public void OnReturnAmount(BBDeviceController.AmountInputResult p0, Hashtable p1)
            => OnLog?.Invoke(GetLog("Return amount", LogType.ReturnAmount, HashToDictionary(p1)));

        public void OnReturnAmount(Hashtable p0)
            => OnLog?.Invoke(GetLog("Return amount", LogType.ReturnAmount, HashToDictionary(p0)));

        public void OnReturnAmountConfirmResult(bool p0)
            => OnLog?.Invoke(GetLog("Return amount confirmed", LogType.ReturnAmountConfirm));

        public void OnReturnApduResult(bool p0, Hashtable p1)
            => OnLog?.Invoke(GetLog("Return apdu result", LogType.ReturnApduResult, HashToDictionary(p1)));

        public void OnReturnBarcode(string p0)
            => OnLog?.Invoke(GetLog("Return barcode", LogType.ReturnBarcode));

        public void OnReturnBatchData(string p0)
            => OnLog?.Invoke(GetLog("Return batch data", LogType.ReturnBatchData));

        public void OnReturnCAPKDetail(CAPK p0)
            => OnLog?.Invoke(GetLog("Return CAPK detail", LogType.ReturnCAPKDetail));

        public void OnReturnCAPKList(IList<CAPK> p0)
            => OnLog?.Invoke(GetLog("Return CAPK list", LogType.ReturnCAPKList));

        public void OnReturnCAPKLocation(string p0)
        { }

        public void OnReturnCancelCheckCardResult(bool p0)
        {
            OnLog?.Invoke(GetLog("Check card cancelled", LogType.ReturnCancel));
            // Completes a pending cancel wait with the controller's success flag.
            _tcs?.TrySetResult(p0);
        }

        public void OnReturnCheckCardResult(BBDeviceController.CheckCardResult p0, Hashtable p1)
        {
            var result = ConvertEnum<Core.Enums.CheckCardResult>(p0);

            // The awaiter is completed with the converted result before any handler below runs.
            _tcs?.TrySetResult(result);
            switch (result)
            {
                case Core.Enums.CheckCardResult.Msr:
                    // GetSwipeData returns null for a null or empty table, and OnSwipe then
                    // receives null.
                    var card = GetSwipeData(p1);
                    OnLog?.Invoke(GetLog($"Card Swiped", LogType.RequestCheckCardResult));
                    OnSwipe?.Invoke(card);
                    break;
                case Core.Enums.CheckCardResult.InsertedCard:
                    // Dip and tap only report that a card was detected; no card data is read in
                    // this callback.
                    OnDipTapDetected?.Invoke(ContactlessType.Dip);
                    break;
                case Core.Enums.CheckCardResult.TapCardDetected:
                    OnDipTapDetected?.Invoke(ContactlessType.Tap);
                    break;
                default:
                    // Any other result is converted again, this time to ErrorType, by its Java
                    // name. So an ErrorType member needs a name matching the check card result to
                    // get a specific message; otherwise the default ErrorType is reported.
                    var error = ConvertEnum<ErrorType>(p0);
                    OnReaderError?.Invoke(new ReaderError { ErrorMessage = FriendlyErrorMessage(error), ErrorType = error });
                    _tcs?.TrySetResult(null);
                    break;
            }
        }

        public void OnReturnControlLEDResult(bool p0, string p1)
        { }

        public void OnReturnDebugLog(Hashtable p0)
        {
            // Debug logs from the reader are forwarded only when Platform.DebugEnabled is set;
            // otherwise they are dropped.
            if (Platform.DebugEnabled)
            {
                OnLog?.Invoke(GetLog("[C2X Debug]", LogType.RequestDebugLog, HashToDictionary(p0)));
            }
        }

        public void OnReturnDeviceInfo(Hashtable p0)
        {
            // The same dictionary is logged and then parsed. GetLog adds its UtcEventDate and
            // Provider keys to it first, and GetDeviceInfo ignores them because it reads fixed
            // keys.
            var dict = HashToDictionary(p0);
            OnLog?.Invoke(GetLog("Getting device info", LogType.DeviceInfo, dict));
            _tcs?.TrySetResult(GetDeviceInfo(dict));
        }

        public void OnReturnDisableAccountSelectionResult(bool p0)
        { }

        public void OnReturnDisableInputAmountResult(bool p0)
        { }

        public void OnReturnDisplayPromptResult(BBDeviceController.DisplayPromptResult p0)
        { }

        public void OnReturnEmvCardDataResult(bool p0, string p1)
            => OnLog?.Invoke(GetLog("Emv card data returned", LogType.RequestStartEmv));

        public void OnReturnEmvCardNumber(bool p0, string p1)
        {
            OnLog?.Invoke(GetLog("Returned emv card number", LogType.ReturnEmvCardNumber, new Dictionary<string, string>
            {
                {"Success", $"{p0}"}
            }));

            // On failure only an error is raised, and no card data is requested.
            if (!p0)
            {
                OnReaderError?.Invoke(new ReaderError { ErrorType = ErrorType.EmvDataMissing, ErrorMessage = "Failed to read emv card number" });
            }
            else
            {
                _cardNumber = p1;
                // With the number kept, the controller is asked for the rest of the card data.
                Controller.GetEmvCardData();
            }
        }

        /// <summary>
        /// EMV report, settings, PIN, NFC and ICC callbacks here are ignored.
        /// </summary>
        public void OnReturnEmvReport(string p0)
        { }

        public void OnReturnEmvReportList(Hashtable p0)
        { }

        public void OnReturnEnableAccountSelectionResult(bool p0)
        { }

        public void OnReturnEnableInputAmountResult(bool p0)
        { }

        public void OnReturnEncryptDataResult(bool p0, Hashtable p1)
        { }

        public void OnReturnEncryptPinResult(bool p0, Hashtable p1)
        { }

        public void OnReturnFunctionKey(BBDeviceController.FunctionKey p0)
        { }

        public void OnReturnInjectSessionKeyResult(bool p0, Hashtable p1)
        { }

        public void OnReturnNfcDataExchangeResult(bool p0, Hashtable p1)
        { }

        public void OnReturnNfcDetectCardResult(BBDeviceController.NfcDetectCardResult p0, Hashtable p1)
        { }

        public void OnReturnPhoneNumber(BBDeviceController.PhoneEntryResult p0, string p1)
        { }

        public void OnReturnPinEntryResult(BBDeviceController.PinEntryResult p0, Hashtable p1)
        { }

        public void OnReturnPowerOffIccResult(bool p0)
        { }

        public void OnReturnPowerOnIccResult(bool p0, string p1, string p2, int p3)
        { }

        public void OnReturnPrintResult(BBDeviceController.PrintResult p0)
        { }

        public void OnReturnReadAIDResult(Hashtable p0)
        { }

        public void OnReturnReadDisplaySettingsResult(bool p0, Hashtable p1)
        { }

        public void OnReturnReadDisplayStringResult(bool p0, Hashtable p1)
        { }

        public void OnReturnReadGprsSettingsResult(bool p0, Hashtable p1)
        { }

        public void OnReturnReadTerminalSettingResult(Hashtable p0)
        { }

        public void OnReturnReadWiFiSettingsResult(bool p0, Hashtable p1)
        { }

        public void OnReturnRemoveCAPKResult(bool p0)
        { }

        public void OnReturnReversalData(string p0)
        {
            OnLog?.Invoke(GetLog("Reversal requested", LogType.Info));
            // The reversal string is parsed as BER-TLV and written back as hex by EmvHelper before
            // OnReversal receives it.
            var tlv = BerEncoding.Parse(p0);
            OnReversal?.Invoke(EmvHelper.ToHexString(tlv));
        }

        public void OnReturnSetPinPadButtonsResult(bool p0)
        { }

        public void OnReturnSetPinPadOrientationResult(bool p0)
        { }

        public void OnReturnTransactionResult(BBDeviceController.TransactionResult p0)
        {
            var result = ConvertEnum<Core.Enums.TransactionResult>(p0);
            OnLog?.Invoke(GetLog("Transaction result returned", LogType.ReturnTransactionResult, new Dictionary<string, string> { { "Result", $"{result}" } }));
            // A timeout raises OnTimeout and cancels the wait, so an awaiter gets a cancellation
            // rather than a result.
            if (result == Core.Enums.TransactionResult.Timeout)
            {
                OnTimeout?.Invoke();
                _tcs?.TrySetCanceled();
            }
            else if (_tcs != null)
            {
                // With a pending wait, the awaiter gets the result and no error handlers run, so
                // the awaiter has to act on a decline itself.
                _tcs.TrySetResult(result);
            }
            else
            {
                // Without a wait, outcomes become handler calls. Approved is silent, Decline and
                // CardRemoved get fixed messages, and anything else reports its enum name.
                switch (result)
                {
                    case Core.Enums.TransactionResult.Decline:
                        OnReaderError?.Invoke(new ReaderError
                        {
                            ErrorType = ErrorType.TransactionFailed,
                            ErrorMessage = "Credit card transaction decline"
                        });
                        break;
                    case Core.Enums.TransactionResult.CardRemoved:
                        OnReaderError?.Invoke(new ReaderError
                        {
                            ErrorType = ErrorType.TransactionFailed,
                            ErrorMessage = "Card removed prematurely"
                        });
                        break;
                    case Core.Enums.TransactionResult.Approved:
                        break;
                    default:
                        OnReaderError?.Invoke(new ReaderError { ErrorType = ErrorType.TransactionFailed, ErrorMessage = $"Error: {result}" });
                        break;
                }
            }
        }

        /// <summary>
        /// Update, session, serial and USB callbacks here are ignored.
        /// </summary>
        public void OnReturnUpdateAIDResult(Hashtable p0)
        { }

        public void OnReturnUpdateCAPKResult(bool p0)
        { }

        public void OnReturnUpdateDisplaySettingsProgress(double p0)
        { }

        public void OnReturnUpdateDisplaySettingsResult(bool p0, string p1)
        { }

        public void OnReturnUpdateDisplayStringResult(bool p0, string p1)
        { }

        public void OnReturnUpdateGprsSettingsResult(bool p0, Hashtable p1)
        { }

        public void OnReturnUpdateTerminalSettingResult(BBDeviceController.TerminalSettingStatus p0)
        { }

        public void OnReturnUpdateTerminalSettingsResult(Hashtable p0)
        { }

        public void OnReturnUpdateWiFiSettingsResult(bool p0, Hashtable p1)
        { }

        public void OnReturnVasResult(BBDeviceController.VASResult p0, Hashtable p1)
        { }

        public void OnReturnVirtuCryptPEDICommandResult(bool p0, Hashtable p1)
        { }

        public void OnReturnVirtuCryptPEDKCommandResult(bool p0, Hashtable p1)
        { }

        public void OnSerialConnected()
        { }

        public void OnSerialDisconnected()
        { }

        public void OnSessionError(BBDeviceController.SessionError p0, string p1)
        { }

        public void OnSessionInitialized()
        { }

        public void OnUsbConnected()
        { }

        public void OnUsbDisconnected()
        { }

        public void OnWaitingForCard(BBDeviceController.CheckCardMode p0)
        {
            // The card mode is converted by name only to be logged.
            var mode = ConvertEnum<CheckCardMode>(p0);
            OnLog?.Invoke(GetLog("Waiting for card", LogType.RequestWaitingForCard, new Dictionary<string, string> { { "Mode", $"{mode}" } }));
        }

        public void OnWaitingReprintOrPrintNext()
        { }
        #endregion IBBDeviceControllerListener Implementatons

        /// <summary>
        /// Replaces any pending source without completing it. Call this before sending the request
        /// whose callback should complete it, since a callback that finds no source completes
        /// nothing.
        /// </summary>
        public void SetTcs(TaskCompletionSource<object> taskSource) => _tcs = taskSource;

        /// <summary>
        /// Ends the wait with a null result rather than a cancellation, so awaiting code continues
        /// normally and must check for null; a source that is already completed is left unchanged.
        /// </summary>
        public void CancelTcs() => _tcs?.TrySetResult(null);

        private SwipeData GetSwipeData(IMap decodeData)
        {
            // A null or empty map yields no swipe data.
            if (decodeData == null || decodeData.IsEmpty)
            {
                return null;
            }
            // Each field is read by key and formatted with interpolation, so an absent key becomes
            // an empty string. The track lengths use int.Parse, which throws on an empty or
            // non-numeric value.
            var swipeData = new SwipeData
            {
                EntryType = EntryType.MCR,
                FormatId = $"{decodeData.Get("formatID")}",
                MaskedPan = $"{decodeData.Get("maskedPAN")}",
                ExpiryDate = $"{decodeData.Get("expiryDate")}",
                Ksn = Convert.ToBase64String($"{decodeData.Get("ksn")}".ToByteArray()),
                CardHolderName = $"{decodeData.Get("cardholderName")}",
                Track1Length = int.Parse($"{decodeData.Get("track1Length")}"),
                Track2Length = int.Parse($"{decodeData.Get("track2Length")}"),
                EncryptedDataVersion = "05"
            };
            // The encrypted track 1 value is stored Base64 encoded through ToByteArray, like the
            // KSN above.
            var encTrackOne = $"{decodeData.Get("encTrack1")}";
            swipeData.EncodedTracks = Convert.ToBase64String(encTrackOne.ToByteArray()) ?? "";
            // Last four digits and card type are derived only when a masked PAN is present, and
            // the slice needs at least four characters. Example: 476173XXXXXX0119 gives 0119.
            if (!string.IsNullOrEmpty(swipeData.MaskedPan))
            {
                swipeData.PanLastFour = swipeData.MaskedPan[^4..];
                swipeData.CardType = CreditCardHelper.GetCardType(swipeData.MaskedPan);
            }
            return swipeData;
        }

        /// <summary>
        /// Builds EMV data from a decode map; an expiry month or year that is absent or not numeric
        /// becomes -1.
        /// </summary>
        private static EmvData GetEmvData(IMap decodeData, EntryType type)
            => new()
            {
                EntryType = type,
                TagValues = $"{decodeData.Get("tagValues")}",
                ExpiryMonth = int.TryParse($"{decodeData.Get("expiryMonth")}", out var expMonth) ? expMonth : -1,
                ExpiryYear = int.TryParse($"{decodeData.Get("expiryYear")}", out var expYear) ? expYear : -1,
                Ksn = $"{decodeData.Get("ksn")}"
            };

        /// <summary>
        /// Maps card read failures to short user-facing text. Example: DipTimeout gives the timeout
        /// text, while an unlisted type shows as its enum name.
        /// </summary>
        private static string FriendlyErrorMessage(ErrorType result)
            => result switch
            {
                ErrorType.DipFallbackFailed => "Card dip failed, try again.",
                ErrorType.DipFAILResult => "Card dip failed, try again.",
                ErrorType.DipTimeout => "Waiting for card timed out.",
                ErrorType.MagFallbackFailed => "Bad card swipe, try again.",
                ErrorType.MagUnsupportedCard => "Current card not supported.",
                ErrorType.TapFallBackFailed => "Card tap failed, try again.",
                _ => result.ToString()
            };

        /// <summary>
        /// Reads fixed keys. Absent or unparsable numbers become 0 and absent or unparsable flags
        /// become false. Example: isCharging "true" gives true, while a missing key gives false.
        /// </summary>
        private static DeviceInfo GetDeviceInfo(IDictionary<string, string> dict)
            => new()
            {
                BatteryLevel = double.TryParse(ContainKeyGetValue(dict, "batteryLevel"), out var bat) ? bat : 0,
                BatteryPercentage = int.TryParse(ContainKeyGetValue(dict, "batteryPercentage"), out var percent) ? percent : 0,
                ProductID = ContainKeyGetValue(dict, "productID"),
                SerialNumber = ContainKeyGetValue(dict, "serialNumber"),
                Uid = ContainKeyGetValue(dict, "uid"),
                VendorId = ContainKeyGetValue(dict, "vendorID"),
                SdkVersion = ContainKeyGetValue(dict, "sdkVersion"),
                HardwareVersion = ContainKeyGetValue(dict, "hardwareVersion"),
                BootloaderVersion = ContainKeyGetValue(dict, "bootloaderVersion"),
                FirmwareVersion = ContainKeyGetValue(dict, "firmwareVersion"),
                DeviceSettingVersion = ContainKeyGetValue(dict, "deviceSettingVersion"),
                TerminalSettingVersion = ContainKeyGetValue(dict, "terminalSettingVersion"),
                FormatID = ContainKeyGetValue(dict, "formatID"),
                IsCharging = bool.TryParse(ContainKeyGetValue(dict, "isCharging"), out var charging) && charging,
                IsUsbConnected = bool.TryParse(ContainKeyGetValue(dict, "isUsbConnected"), out var usb) && usb,
                SupportsNfc = bool.TryParse(ContainKeyGetValue(dict, "isSupportedNfc"), out var nfc) && nfc,
                PinKsn = ContainKeyGetValue(dict, "pinKsn"),
                EmvKsn = ContainKeyGetValue(dict, "emvKsn"),
                MacKsn = ContainKeyGetValue(dict, "macKsn"),
                TrackKsn = ContainKeyGetValue(dict, "trackKsn")
            };

        /// <summary>
        /// Returns an empty string for a missing key; a present key whose value is null, which
        /// HashToDictionary can produce, returns null.
        /// </summary>
        private static string ContainKeyGetValue(IDictionary<string, string> dict, string key)
        {
            var value = string.Empty;
            if (dict.ContainsKey(key))
            {
                value = dict[key];
            }
            return value;
        }

        /// <summary>
        /// Converts a platform Bluetooth device into the core device; only a null argument yields
        /// null.
        /// </summary>
        private static C2XDevice GetDevice(BluetoothDevice d)
        {
            if (d == null)
            {
                return null;
            }
            var device = new C2XDevice
            {
                Name = d.Name ?? string.Empty,
                ConnectionType = ConnectionType.BLE,
                BluetoothDevice = d
            };
            // Bonding maps to Available and Bonded maps to Bonded; any other bond state leaves
            // State at its default.
            switch (d.BondState)
            {
                case Bond.Bonding:
                    device.State = DeviceState.Available;
                    break;
                case Bond.Bonded:
                    device.State = DeviceState.Bonded;
                    break;
            }
            // Identifier is the first non-null service UUID the device reports, or an empty string
            // when GetUuids returns null or has no UUID.
            var ident = d.GetUuids()?.Where(x => x.Uuid is not null).Select(x => x.Uuid?.ToString()).FirstOrDefault();
            device.Identifier = ident ?? string.Empty;
            return device;
        }

        /// <summary>
        /// Each log carries the UTC event time and the provider tag added below.
        /// </summary>
        private static LogInfo GetLog(string message, LogType type, IDictionary<string, string> props = null, Exception ex = null)
        {
            // A missing dictionary is created; a supplied one is changed in place, so the caller's
            // dictionary also gains the two keys.
            props ??= new Dictionary<string, string>();
            props["UtcEventDate"] = $"{DateTime.UtcNow}";
            props["Provider"] = "C2X";
            return new LogInfo { LogType = type, Message = message, Exception = ex, Props = props };
        }

        /// <summary>
        /// Copies a Java map into a string dictionary. A null map gives an empty dictionary, keys
        /// are converted with ToString, and null values stay null.
        /// </summary>
        private static IDictionary<string, string> HashToDictionary(IMap table)
        {
            var dict = new Dictionary<string, string>();
            if (table is not null)
            {
                dict = table.KeySet().Cast<object>().Select(key => key.ToString()).ToDictionary(value => value, value => table.Get(value)?.ToString());
            }
            return dict;
        }

        /// <summary>
        /// Matches a Java enum to a .NET enum by name. Example: a value printing as INSERTED_CARD
        /// becomes insertedcard and, ignoring case, matches InsertedCard. When nothing matches,
        /// TryParse leaves the default value of T, and the miss is not reported.
        /// </summary>
        private static T ConvertEnum<T>(Java.Interop.IJavaPeerable @enum) where T : struct, Enum
        {
            Enum.TryParse<T>($"{@enum}".Replace("_", "").ToLower(), true, out var result);
            return result;
        }
    }
}
