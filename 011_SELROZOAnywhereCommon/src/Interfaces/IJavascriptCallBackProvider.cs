/*
 * Contract exposing a read-only HybridWebViewPage to code that needs one.
 */
using SELROZO.Anywhere.Common.Pages;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IJavascriptCallBackProvider
    {
        HybridWebViewPage WebViewPage { get; }
    }
}
