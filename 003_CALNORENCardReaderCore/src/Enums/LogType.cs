namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of logs.
/// </summary>
public enum LogType
{
    /// <summary>
    /// Unknown log type.
    /// </summary>
    Unknown,

    /// <summary>
    /// Indicates that an audio device is plugged in.
    /// </summary>
    AudioPlugged,

    /// <summary>
    /// Indicates that an audio device is unplugged.
    /// </summary>
    AudioUnplugged,

    /// <summary>
    /// Indicates that an audio device is not detected.
    /// </summary>
    AudioNotDetected,

    /// <summary>
    /// Represents an audio error log.
    /// </summary>
    AudioError,

    /// <summary>
    /// Indicates that a barcode reader is connected.
    /// </summary>
    BarcodeReaderConnected,

    /// <summary>
    /// Indicates that a barcode reader is disconnected.
    /// </summary>
    BarcodeReaderDisconnected,

    /// <summary>
    /// Indicates that the battery is low.
    /// </summary>
    BatterLow,

    /// <summary>
    /// Indicates that a Bluetooth device is connected.
    /// </summary>
    BluetoothConnected,

    /// <summary>
    /// Indicates that a Bluetooth device is in the process of pairing.
    /// </summary>
    BluetoothPairing,

    /// <summary>
    /// Represents the results of a Bluetooth scan.
    /// </summary>
    BluetoothScanResults,

    /// <summary>
    /// Indicates that a Bluetooth operation has timed out.
    /// </summary>
    BluetoothTimedOut,

    /// <summary>
    /// Indicates that a Bluetooth scan has been stopped.
    /// </summary>
    BluetoothScanStopped,

    /// <summary>
    /// Indicates that a Bluetooth device is disconnected.
    /// </summary>
    BluetoothDisconnected,

    /// <summary>
    /// Represents a debug log.
    /// </summary>
    Debug,

    /// <summary>
    /// Represents device information log.
    /// </summary>
    DeviceInfo,

    /// <summary>
    /// Indicates that a device has been detected nearby.
    /// </summary>
    DeviceHere,

    /// <summary>
    /// Indicates that a device has been reset.
    /// </summary>
    DeviceReset,

    /// <summary>
    /// Represents a device reset alert.
    /// </summary>
    DeviceResetAlert,

    /// <summary>
    /// Represents a device display prompt.
    /// </summary>
    DeviceDisplayPrompt,

    /// <summary>
    /// Indicates that the device is entering standby mode.
    /// </summary>
    EnterStandby,

    /// <summary>
    /// Represents a hardware functional test log.
    /// </summary>
    HardwareFunctionalTest,

    /// <summary>
    /// Indicates that the power button has been pressed.
    /// </summary>
    PowerButtonPressed,

    /// <summary>
    /// Indicates that power is connected.
    /// </summary>
    PowerConnected,

    /// <summary>
    /// Indicates that power is disconnected.
    /// </summary>
    PowerDisconnected,

    /// <summary>
    /// Indicates that the device is powering down.
    /// </summary>
    PowerDown,

    /// <summary>
    /// Represents a request log for amount confirmation.
    /// </summary>
    RequestAmountConfirm,

    /// <summary>
    /// Represents a request log for clearing the display.
    /// </summary>
    RequestClearDisplay,

    /// <summary>
    /// Represents a request log for displaying an asterisk.
    /// </summary>
    RequestDisplayAsterisk,

    /// <summary>
    /// Represents a request log for displaying an LED indicator.
    /// </summary>
    RequestDisplayLedIndicator,

    /// <summary>
    /// Represents a request log for displaying text.
    /// </summary>
    RequestDisplayText,

    /// <summary>
    /// Represents a request log for final confirmation.
    /// </summary>
    RequestFinalConfirm,

    /// <summary>
    /// Represents a request log for keypad response.
    /// </summary>
    RequestKeypadResponse,

    /// <summary>
    /// Represents a request log for online process.
    /// </summary>
    RequestOnlineProcess,

    /// <summary>
    /// Represents a request log for entering another amount.
    /// </summary>
    RequestOtherAmount,

    /// <summary>
    /// Represents a request log for PIN entry.
    /// </summary>
    RequestPinEntry,

    /// <summary>
    /// Represents a request log for printing data.
    /// </summary>
    RequestPrintData,

    /// <summary>
    /// Represents a request log for producing an audio tone.
    /// </summary>
    RequestProduceAudioTone,

    /// <summary>
    /// Represents a request log for selecting an account type.
    /// </summary>
    RequestSelectAccountType,

    /// <summary>
    /// Represents a request log for selecting an application.
    /// </summary>
    RequestSelectApplication,

    /// <summary>
    /// Represents a request log for setting the amount.
    /// </summary>
    RequestSetAmount,

    /// <summary>
    /// Represents a request log for starting EMV.
    /// </summary>
    RequestStartEmv,

    /// <summary>
    /// Represents a request log for terminal time.
    /// </summary>
    RequestTerminalTime,

    /// <summary>
    /// Represents a return log for account selection result.
    /// </summary>
    ReturnAccountSelectionResult,

    /// <summary>
    /// Represents a return log for amount.
    /// </summary>
    ReturnAmount,

    /// <summary>
    /// Represents a return log for amount confirmation result.
    /// </summary>
    ReturnAmountConfirmResult,

    /// <summary>
    /// Represents a return log for APDU result.
    /// </summary>
    ReturnApduResult,

    /// <summary>
    /// Represents a return log for barcode.
    /// </summary>
    ReturnBarcode,

    /// <summary>
    /// Represents a return log for batch data.
    /// </summary>
    ReturnBatchData,

    /// <summary>
    /// Represents a return log for CAPK (Certification Authority Public Key) detail.
    /// </summary>
    ReturnCAPKDetail,

    /// <summary>
    /// Represents a return log for CAPK list.
    /// </summary>
    ReturnCAPKList,

    /// <summary>
    /// Represents a return log for check card result.
    /// </summary>
    ReturnCheckCardResult,

    /// <summary>
    /// Represents a return log for transaction result.
    /// </summary>
    TransactionReturnResult,

    /// <summary>
    /// Indicates that the system is waiting for a card.
    /// </summary>
    WaitingForCard,

    /// <summary>
    /// Represents an NFC card result log.
    /// </summary>
    NfcCardResult,

    /// <summary>
    /// Represents an NFC data exchange log.
    /// </summary>
    NfcDataExchange,

    /// <summary>
    /// Represents a return log for EMV card data.
    /// </summary>
    ReturnEmvCardData,

    /// <summary>
    /// Represents a return log for EMV card number.
    /// </summary>
    ReturnEmvCardNumber,

    /// <summary>
    /// Indicates that a card has been swiped.
    /// </summary>
    CardSwiped,

    /// <summary>
    /// Indicates that the system is waiting for the device.
    /// </summary>
    WaitingForDevice,

    /// <summary>
    /// Indicates that there is an error when decoding
    /// </summary>
    DecodeError,

    /// <summary>
    /// Exception error reported
    /// </summary>
    Exception,

    /// <summary>
    /// Indicates that an amount is required
    /// </summary>
    AmountRequired,

    /// <summary>
    /// Request device to exit check card state
    /// </summary>
    CancelCheckCard,

    /// <summary>
    /// State is illegal by now
    /// </summary>
    IllegalState,

    NetworkConnected,
    ConnectingError,
    Error,
    GeneralInformation,
    SocketSuccessfullyConnected,
    StopWaitForCardError,
    WaitForCardError
}
