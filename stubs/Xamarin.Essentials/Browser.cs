// Stand-in for Xamarin.Essentials.Browser (the served package's net build throws): opening a page writes what would be
// opened, and how, to the console.
namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine($"[Essentials] browse {uri} ({launchMode})");
            return Task.FromResult(true);
        }
    }
}
