// Stand-in for 010's PlatformInfo (Android's package version and Build values): this program's version, and the
// machine's maker, model and operating system as this machine reports them.
using System.Runtime.InteropServices;
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Host.Services
{
    /// <summary>
    /// The desktop's implementation of obtaining platform-specific information.
    /// </summary>
    public class PlatformInfo : IPlatformInfo
    {
        /// <summary>
        /// Obtains the app version: the version of the program that runs.
        /// </summary>
        public string GetAppVersion()
        {
            return VersionTracking.CurrentVersion;
        }

        /// <summary>
        /// Obtains the device manufacturer, as the machine's firmware names it.
        /// </summary>
        public string GetDeviceManufacturer()
        {
            return ReadMachineValue("sys_vendor") ?? "unknown";
        }

        /// <summary>
        /// Obtains the device model, as the machine's firmware names it, else the machine's name.
        /// </summary>
        public string GetDeviceModel()
        {
            return ReadMachineValue("product_name") ?? System.Environment.MachineName;
        }

        public string GetOperatingSystem()
        {
            return RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "Linux" : System.Environment.OSVersion.Platform.ToString();
        }

        public string GetOperatingSystemVersion()
        {
            return System.Environment.OSVersion.Version.ToString();
        }

        public string GetDeviceDescription()
        {
            return this.GetDeviceManufacturer() + " " + this.GetDeviceModel() + " " + this.GetOperatingSystem() + " " + this.GetOperatingSystemVersion();
        }

        public string GetParentAppStoreURI()
        {
            return "market://details?id=" + "com.calnoren.selrozo";
        }

        private static string ReadMachineValue(string name)
        {
            var path = Path.Combine("/sys/class/dmi/id", name);
            try
            {
                var value = File.Exists(path) ? File.ReadAllText(path).Trim() : null;
                return string.IsNullOrEmpty(value) ? null : value;
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
