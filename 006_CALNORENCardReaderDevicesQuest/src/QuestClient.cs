/*
 * Provides one process-wide HttpClient for every Quest API call, with connection pooling, and
 * resets its authentication and idempotency headers before each request.
 */
using System.Net.Http.Headers;

namespace CALNOREN.Card.Reader.Devices.Quest;

public sealed class QuestClient
{
    public static QuestClient Instance { get; } = new();

    public HttpClient Client { get; } = GetClient();

    private static HttpClient GetClient()
    {
        var httpClient = new HttpClient(new SocketsHttpHandler
        {
            PooledConnectionLifetime = TimeSpan.FromMinutes(10),
            PooledConnectionIdleTimeout = TimeSpan.FromMinutes(5),
            MaxConnectionsPerServer = 10
        })
        {
            // The base address is read from the provider once, when the singleton is first
            // touched, so Init must run before any request and a later BaseUrl change is not seen.
            BaseAddress = new Uri(QuestReaderProvider.Instance.BaseUrl)
        };
        return httpClient;
    }

    public static void ApplyApiKeyHeader(HttpClient client, string idempotency)
    {
        // The default headers are replaced rather than added to, so repeated calls on the shared
        // client keep exactly one value for each header.
        client.DefaultRequestHeaders.Remove("x-api-key");
        client.DefaultRequestHeaders.Add("x-api-key", QuestReaderProvider.Instance.ApiKey);
        if (client.DefaultRequestHeaders.Contains("x-idempotency-key")) 
        {
            client.DefaultRequestHeaders.Remove("x-idempotency-key");
        }
        client.DefaultRequestHeaders.Add("x-idempotency-key", idempotency);
    }
}
