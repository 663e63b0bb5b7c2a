namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    using global::Android.App;
    using global::Android.Content.PM;
    using global::Android.OS;
    using SELROZO.Anywhere.Common.Interfaces;

    /// <summary>
    /// Android's implementation of obtaining platform-specific information.
    /// </summary>
    public class PlatformInfo : IPlatformInfo
    {
        #region Public Methods

        /// <summary>
        /// Obtains the app version on this platform.
        /// </summary>
        /// <returns>The app version.</returns>
        public string GetAppVersion()
        {
            // Reports the installed package's VersionName, the user-visible version string, not
            // the numeric version code.
            global::Android.Content.Context context = Application.Context;
            PackageInfo packageInfo = context.PackageManager.GetPackageInfo(context?.PackageName, PackageInfoFlags.Instrumentation);

            return packageInfo.VersionName;
        }

        /// <summary>
        /// Obtains the device manufacturer on this platform.
        /// </summary>
        /// <returns>The device manufacturer.</returns>
        public string GetDeviceManufacturer()
        {
            return Build.Manufacturer;
        }

        /// <summary>
        /// Obtains the device model on this platform.
        /// </summary>
        /// <returns>The device model.</returns>
        public string GetDeviceModel()
        {
            return Build.Model;
        }

        /// <summary>
        /// Obtains the operating system on this platform.
        /// </summary>
        /// <returns>The operating system.</returns>
        public string GetOperatingSystem()
        {
            return "Android";
        }

        /// <summary>
        /// Obtains the operating system version on this platform.
        /// </summary>
        /// <returns>The operating system version.</returns>
        public string GetOperatingSystemVersion()
        {
            return Build.VERSION.Release;
        }

        public string GetDeviceDescription()
        {
            // Joins manufacturer, model, "Android" and the release with single spaces. An empty
            // part leaves a double space.
            return this.GetDeviceManufacturer() + " " + this.GetDeviceModel() + " " + this.GetOperatingSystem() + " " + this.GetOperatingSystemVersion();
        }

        public string GetParentAppStoreURI()
        {
            // The market scheme opens the app's listing in the store app by package id, not a web
            // page.
            return "market://details?id=" + "com.calnoren.selrozo";
        }

        #endregion Public Methods
    }
}
