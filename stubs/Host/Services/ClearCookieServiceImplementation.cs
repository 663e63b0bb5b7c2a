// Stand-in for 010's ClearCookieServiceImplementation (Android WebView's CookieManager): the host renders no web
// views, so no web cookie is ever stored here and there is none to remove.
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Host.Services
{
    public class ClearCookieServiceImplementation : IClearCookieService
    {
        public void ClearAllCookies()
        {
        }
    }
}
