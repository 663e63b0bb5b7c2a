namespace Xamarin.CommunityToolkit.Initializer
{
    using Xamarin.CommunityToolkit.Helpers;

    internal sealed class XCTInitCaller
    {
        /// <summary>
        /// Internal method that calls the XCT.Init() method
        /// It frools Xamarin to include XCT in the final build
        /// A recent bug in LinkSdk can't figure out that XCT is used without this.
        ///
        /// See: https://github.com/xamarin/XamarinCommunityToolkit/issues/535#issuecomment-586214421
        /// </summary>
        public void CallInit()
            => XCT.Init();
    }
}
