namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the result of an Over-The-Air (OTA) update process.
/// </summary>
public enum OTAResult
{
    /// <summary>
    /// The OTA update completed successfully.
    /// </summary>
    Success,

    /// <summary>
    /// An error occurred during the setup phase of the OTA update.
    /// </summary>
    SetupError,

    /// <summary>
    /// The battery level is too low to perform the OTA update.
    /// </summary>
    BatteryLowError,

    /// <summary>
    /// An error occurred during the communication with the device.
    /// </summary>
    DeviceCommError,

    /// <summary>
    /// An error occurred during the communication with the server.
    /// </summary>
    ServerCommError,

    /// <summary>
    /// The OTA update failed.
    /// </summary>
    Failed,

    /// <summary>
    /// The OTA update was stopped manually.
    /// </summary>
    Stopped,

    /// <summary>
    /// No update is required, the device is up to date.
    /// </summary>
    NoUpdateRequired,

    /// <summary>
    /// The device controller is in an invalid state for performing the OTA update.
    /// </summary>
    InvalidControllerStateError,

    /// <summary>
    /// The firmware version is incompatible with the device.
    /// </summary>
    IncompatibleFirmwareHex,

    /// <summary>
    /// The configuration version is incompatible with the device.
    /// </summary>
    IncompatibleConfigHex,

    /// <summary>
    /// The device is not connected.
    /// </summary>
    DeviceNotConnected,

    /// <summary>
    /// Device is not supported.
    /// </summary>
    DeviceNotSupported
}
