namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different battery statuses of a device.
/// </summary>
public enum BatteryStatus
{
    /// <summary>
    /// Critically low battery status.
    /// </summary>
    CriticallyLow,

    /// <summary>
    /// Battery is currently charging.
    /// </summary>
    IsCharging,

    /// <summary>
    /// Low battery status.
    /// </summary>
    Low,

    /// <summary>
    /// Battery is not charging.
    /// </summary>
    NotCharging
}
