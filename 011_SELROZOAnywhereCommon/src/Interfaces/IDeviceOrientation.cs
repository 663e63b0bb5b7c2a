/*
 * Contract returning a DeviceOrientation value from one parameterless call.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IDeviceOrientation
    {
        DeviceOrientation GetOrientation();
    }
}
