using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CALNOREN.JsonService.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SELROZO.Anywhere.Tests.JsonService;

public class JsonServiceClientTests : IDisposable
{
    public class Item { public string Name { get; set; } public int Count { get; set; } }

    public class Error { public string Message { get; set; } }

    [Route("catalog/{Store}/items", true)]
    public class GetItemsRequest : Return<Item>
    {
        [JsonIgnore] public string Store { get; set; }
        [QueryString("searchText")] public string SearchText { get; set; }
        [QueryString("activeOnly")] public bool ActiveOnly { get; set; }
        [QueryString("unset")] public string Unset { get; set; }
        [HttpHeader("MfaSessionKey"), JsonIgnore] public string MfaSessionKey { get; set; }
    }

    [Route("carts/{CartId}")]
    public class SaveCartRequest : IReturn<Item, Error>
    {
        [JsonIgnore] public string CartId { get; set; }
        [HttpHeader("Authorization"), JsonIgnore] public string Authorization { get; set; }
        public string Name { get; set; }
        public int Count { get; set; }
    }

    [Route("carts/{CartId}")]
    public class GetCartRequest : IReturn<Item>, IReturn<Item, Error>
    {
        [JsonIgnore] public string CartId { get; set; }
    }

    private readonly HttpListener _listener = new();
    private readonly ConcurrentQueue<(string Method, string Url, WebHeaderCollection Headers, string Body)> _seen = new();
    private readonly string _baseUrl;
    private (int Status, string Body) _answer = (200, "{}");

    public JsonServiceClientTests()
    {
        _baseUrl = $"http://127.0.0.1:{FreePort()}/api/";
        _listener.Prefixes.Add(_baseUrl);
        _listener.Start();
        _ = Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync(); } catch { return; }
            using (var reader = new StreamReader(context.Request.InputStream))
                _seen.Enqueue((context.Request.HttpMethod, context.Request.RawUrl, (WebHeaderCollection)context.Request.Headers, reader.ReadToEnd()));
            var bytes = Encoding.UTF8.GetBytes(_answer.Body);
            context.Response.StatusCode = _answer.Status;
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }
    }

    private static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public void Dispose() => _listener.Close();

    [Fact]
    public void Get_fills_route_query_and_headers_and_serves_cached_routes_from_the_cache_until_invalidated()
    {
        JsonServiceClient.Cache = new MemoryCache();
        _answer = (200, "{\"Name\":\"pen\",\"Count\":3}");
        var client = new JsonServiceClient(_baseUrl, 5);
        client.Headers.Add("apiKey", "k1");
        var request = new GetItemsRequest { Store = "north side", SearchText = "a&b", ActiveOnly = true, MfaSessionKey = "m1" };

        var item = client.Get(request);
        client.Get(request);
        request.Invalidate = true;
        client.Get(request);

        Assert.Equal(("pen", 3), (item.Name, item.Count));
        Assert.Equal(2, _seen.Count);
        var (method, url, headers, _) = _seen.First();
        Assert.Equal("GET", method);
        Assert.Equal("/api/catalog/north%20side/items?searchText=a%26b&activeOnly=true", url);
        Assert.Equal(("k1", "m1"), (headers["apiKey"], headers["MfaSessionKey"]));
    }

    [Fact]
    public void Post_sends_the_body_without_route_or_header_properties_and_returns_the_typed_answer_with_no_error()
    {
        _answer = (200, "{\"Name\":\"cart\",\"Count\":7}");
        var client = new JsonServiceClient(_baseUrl, 5);

        var (item, error) = client.Post(new SaveCartRequest { CartId = "c1", Authorization = "Basic x", Name = "cart", Count = 7 });

        Assert.Null(error);
        Assert.Equal(("cart", 7), (item.Name, item.Count));
        var (method, url, headers, body) = _seen.Single();
        Assert.Equal(("POST", "/api/carts/c1", "Basic x"), (method, url, headers["Authorization"]));
        Assert.Equal(JObject.Parse("{\"Name\":\"cart\",\"Count\":7}"), JObject.Parse(body), JToken.EqualityComparer);
    }

    [Fact]
    public void Failures_give_the_declared_error_or_the_matching_exception()
    {
        var client = new JsonServiceClient(_baseUrl, 5);
        _answer = (400, "{\"Message\":\"Account locked\"}");

        var (item, error) = client.Put(new SaveCartRequest { CartId = "c1" });
        var serviceError = Assert.Throws<JsonServiceException>(() => client.Get(new GetCartRequest { CartId = "c1" }));
        _answer = (401, "");
        Assert.Throws<NotAuthenticatedException>(() => client.Put(new SaveCartRequest { CartId = "c1" }));
        _listener.Close();
        Assert.Throws<CommunicationFailureException>(() => client.Get(new GetCartRequest { CartId = "c1" }));

        Assert.Null(item);
        Assert.Equal("Account locked", error.Message);
        Assert.Equal("Account locked", serviceError.Message);
    }
}
