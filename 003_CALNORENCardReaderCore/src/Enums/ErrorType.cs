namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of errors.
/// </summary>
public enum ErrorType
{
    /// <summary>
    /// Indicates an invalid input.
    /// </summary>
    InvalidInput,

    /// <summary>
    /// Indicates an invalid input that is not numeric.
    /// </summary>
    InvalidInput_NotNumeric,

    /// <summary>
    /// Indicates an invalid input that is out of range.
    /// </summary>
    InvalidInput_InputValueOutOfRange,

    /// <summary>
    /// Indicates an invalid input with an invalid data format.
    /// </summary>
    InvalidInput_InvalidDataFormat,

    /// <summary>
    /// Indicates an invalid input not accepting amount for a specific transaction type.
    /// </summary>
    InvalidInput_NotAcceptAmountForThisTransactionType,

    /// <summary>
    /// Indicates an invalid input not accepting cashback for a specific transaction type.
    /// </summary>
    InvalidInput_NotAcceptCashbackForThisTransactionType,

    /// <summary>
    /// Indicates an unknown error.
    /// </summary>
    Unknown,

    /// <summary>
    /// Indicates an illegal state exception.
    /// </summary>
    IllegalStateException,

    /// <summary>
    /// Indicates a communication error.
    /// </summary>
    CommError,

    /// <summary>
    /// Indicates that a command is not available.
    /// </summary>
    CommandNotAvailable,

    /// <summary>
    /// Indicates that the device is busy.
    /// </summary>
    DeviceBusy,

    /// <summary>
    /// Indicates that the communication link is uninitialized.
    /// </summary>
    CommLinkUninitialized,

    /// <summary>
    /// Indicates an invalid function in the current connection mode.
    /// </summary>
    InvalidFunctionInCurrentConnectionMode,

    /// <summary>
    /// Indicates that audio fails to start.
    /// </summary>
    AudioFailToStart,

    /// <summary>
    /// Indicates that audio fails to start because other audio is playing.
    /// </summary>
    AudioFailToStart_OtherAudioIsPlaying,

    /// <summary>
    /// Indicates that audio recording permission is denied.
    /// </summary>
    AudioRecordingPermissionDenied,

    /// <summary>
    /// Indicates an audio background timeout.
    /// </summary>
    AudioBackgroundTimeout,

    /// <summary>
    /// Indicates that BTv4 is not supported.
    /// </summary>
    BTv4NotSupported,

    /// <summary>
    /// Indicates a failure to start Bluetooth.
    /// </summary>
    BTFailToStart,

    /// <summary>
    /// Indicates that Bluetooth is already connected.
    /// </summary>
    BTAlreadyConnected,

    /// <summary>
    /// Indicates that the hardware is not supported.
    /// </summary>
    HardwareNotSupported,

    /// <summary>
    /// Indicates a PCI error.
    /// </summary>
    PCIError,

    /// <summary>
    /// Indicates that BLE secure connection is not supported.
    /// </summary>
    BLESecureConnectionNotSupported,

    /// <summary>
    /// Indicates a pairing error.
    /// </summary>
    PairingError,

    /// <summary>
    /// Indicates a pairing error due to an incorrect passkey.
    /// </summary>
    PairingError_IncorrectPasskey,

    /// <summary>
    /// Indicates a pairing error because the device is already paired with another device.
    /// </summary>
    PairingError_AlreadyPairedWithAnotherDevice,

    /// <summary>
    /// Indicates that Bluetooth is unauthorized.
    /// </summary>
    BTUnauthorized,

    /// <summary>
    /// Indicates a contactless error.
    /// </summary>
    ContactlessError,

    /// <summary>
    /// Indicates a pairing error due to peer removal of pairing information.
    /// </summary>
    PairingError_PeerRemovedPairingInformation,

    /// <summary>
    /// Indicates a not compatible error.
    /// </summary>
    NotCompatibleError,

    /// <summary>
    /// Indicates a bad swipe.
    /// </summary>
    BadSwipe,

    /// <summary>
    /// Indicates that the card is not supported.
    /// </summary>
    CardNotSupported,

    /// <summary>
    /// Indicates a magnetic head failure.
    /// </summary>
    MagHeadFail,

    /// <summary>
    /// Indicates that the card is not ICC.
    /// </summary>
    NotIcc,

    /// <summary>
    /// Indicates that the card is not an ICC card.
    /// </summary>
    NotIccCard,

    /// <summary>
    /// Indicates that there is no card present.
    /// </summary>
    NoCard,

    /// <summary>
    /// Indicates a tap/dip multiple failure.
    /// </summary>
    TapDipMultipleFail,

    /// <summary>
    /// Indicates an NFC card error.
    /// </summary>
    NfcCardError,

    /// <summary>
    /// Indicates a wait for card error.
    /// </summary>
    WaitForCardError,

    /// <summary>
    /// Indicates a transaction failure.
    /// </summary>
    TransactionFailure,
    Cancelled,
    CommunicationError,
    CommunicationFailure,
    CommunicationsTimeout,
    DataReadingError,
    EmvError,
    FailedToConnect,
    FailedToDecryptData,
    MobileReaderEventError,
    RemoveCard,
    Validation
}
