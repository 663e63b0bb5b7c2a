/*
 * CallInit only forwards to Helpers.XCT.Init, doing nothing else.
 */
namespace Xamarin.CommunityToolkit.Initializer
{
	sealed class XCTInitCaller
	{
		public void CallInit()
		{
			Helpers.XCT.Init();
		}
	}
}
