/*
 * Password-reset states 0 to 6, plus three alias names that share the Sent, Processed and
 * LockedOut values.
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public enum MobilePasswordResetStatus
{
    Unknown = 0,
    Failed = 1,
    Pending = 2,
    Sent = 3,
    Processed = 4,
    LockedOut = 5,
    Expired = 6,
    PinSent = Sent,
    ValidPin = Processed,
    Locked = LockedOut
}
