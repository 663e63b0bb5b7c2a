// Stand-in for Xamarin.Essentials.WebAuthenticatorResult: the query and fragment values of the callback URL that ended
// a web sign-in.
using System.Web;

namespace Xamarin.Essentials
{
    public class WebAuthenticatorResult
    {
        public WebAuthenticatorResult(Uri callbackUrl)
        {
            foreach (var part in new[] { callbackUrl.Query, callbackUrl.Fragment })
            {
                var values = HttpUtility.ParseQueryString(part.TrimStart('?', '#'));
                foreach (var key in values.AllKeys.Where(k => k != null))
                {
                    Properties[key] = values[key];
                }
            }
        }

        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }
}
