// Stand-in for Xamarin.Essentials.BrowserLaunchMode: open a page in an in-app browser or the system browser.
namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }
}
