// Stand-in for Xamarin.Essentials.AppInfo (the served package's net build throws): this machine has no settings
// screen for the app, so showing it writes what would be opened to the console.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static void ShowSettingsUI() => Console.WriteLine("[Essentials] open the app's settings");
    }
}
