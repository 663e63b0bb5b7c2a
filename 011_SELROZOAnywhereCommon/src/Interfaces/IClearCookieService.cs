/*
 * Contract with a single parameterless call that clears all cookies.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IClearCookieService
    {
        void ClearAllCookies();
    }
}
