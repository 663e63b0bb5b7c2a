// Stand-in for Xamarin.Essentials.Launcher (the served package's net build throws): opening a URI (web page, mailto:,
// tel:) writes what would be opened to the console. TryOpenAsync opens only the schemes this machine has a handler
// for (web, mail, phone, sms, files); another app's own scheme is not installed here, so it answers false.
namespace Xamarin.Essentials
{
    public static class Launcher
    {
        private static readonly string[] Schemes = { "http", "https", "mailto", "tel", "sms", "file" };

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine($"[Essentials] open {uri.OriginalString}");
            return Task.CompletedTask;
        }

        public static async Task<bool> TryOpenAsync(string uri)
        {
            if (!Uri.TryCreate(uri, UriKind.Absolute, out var parsed) || !Schemes.Contains(parsed.Scheme, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }

            await OpenAsync(parsed);
            return true;
        }
    }
}
