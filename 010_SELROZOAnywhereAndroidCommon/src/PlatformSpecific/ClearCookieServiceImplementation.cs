/*
 * Removes every cookie held by the Android WebView CookieManager, passing no callback, so the
 * caller is not told when removal finishes.
 */
using Android.Webkit;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class ClearCookieServiceImplementation : IClearCookieService
    {
        #region IClearCookieService implementation

        public void ClearAllCookies()
        {
            CookieManager cookieManager = CookieManager.Instance;
            cookieManager.RemoveAllCookies(null);
        }

        #endregion
    }
}
