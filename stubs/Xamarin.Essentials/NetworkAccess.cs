// Stand-in for Xamarin.Essentials.NetworkAccess: the kinds of access that Connectivity reports.
namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        Internet = 4
    }
}
