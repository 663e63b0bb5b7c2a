// Stand-in for Xamarin.CommunityToolkit: the toolkit's initializer, which its generated XCTInitCaller calls.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init()
        {
        }
    }
}
