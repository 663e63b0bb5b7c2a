/*
 * Contract returning app version, device, operating system, description and parent app store
 * details, all as strings.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IPlatformInfo
    {
        string GetAppVersion();

        string GetDeviceManufacturer();

        string GetDeviceModel();

        string GetOperatingSystem();

        string GetOperatingSystemVersion();

        string GetDeviceDescription();

        string GetParentAppStoreURI();
    }
}
