// Stand-in for Xamarin.Essentials.WebAuthenticator (the served package's net build throws). There is no browser that
// can call the app back here: the sign-in page's address is written to the console, and the user (or the host that
// drives the app) gives the callback URL the sign-in ended on through ReadCallbackUrl, by default a line read from the
// console. An empty answer, or one that is no URL, cancels, as closing the browser without being called back does.
namespace Xamarin.Essentials
{
    public static class WebAuthenticator
    {
        /// <summary>
        /// Gets the callback URL for a sign-in (url, callbackUrl); null or empty cancels. Settable by the host.
        /// </summary>
        public static Func<Uri, Uri, Task<string>> ReadCallbackUrl { get; set; } = (url, callbackUrl) => Task.Run(() =>
        {
            Console.WriteLine($"[Essentials] sign in at {url} and enter the {callbackUrl.Scheme}:// URL it ends on:");
            return Console.ReadLine();
        });

        public static async Task<WebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
        {
            var answer = await ReadCallbackUrl(url, callbackUrl);
            if (!Uri.TryCreate(answer?.Trim(), UriKind.Absolute, out var result))
            {
                throw new TaskCanceledException("The sign-in was cancelled.");
            }

            return new WebAuthenticatorResult(result);
        }
    }
}
