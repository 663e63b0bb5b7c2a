namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different types of device reset.
/// </summary>
public enum DeviceReset
{
    /// <summary>
    /// Application resets the device.
    /// </summary>
    AppResetDevice,

    /// <summary>
    /// Firmware self-test is performed.
    /// </summary>
    FirmwareSelfTest,

    /// <summary>
    /// Attempt to recover the device.
    /// </summary>
    RecoveryAttempt,

    /// <summary>
    /// Unknown reset type.
    /// </summary>
    Unknown
}
