// Stands in for the real back-end server: the mobilepay/3.0 routes that RemoteEndpoint calls, on 127.0.0.1.
// Options: --port <n> (or BACKEND_PORT, default 5080), --seed <file> (or BACKEND_SEED, default seed.json beside the program),
// --country <US|CA|AU> (or BACKEND_COUNTRY: the district's country in place of the seed's; an Australian district adds no sales tax).
using Backend;
using Newtonsoft.Json;

var port = Option(args, "--port", "BACKEND_PORT") ?? "5080";
var seedFile = Option(args, "--seed", "BACKEND_SEED") ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
var state = new State(JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedFile)));
state.Seed.District.Country = Option(args, "--country", "BACKEND_COUNTRY") ?? state.Seed.District.Country;
if (state.Seed.District.Country == "AU")
{
    // Australian prices hold their tax (the app charges the subtotal there): the district and its stores add none.
    state.Seed.District.SalesTax = 0;
    state.Seed.Stores.ForEach(store => store.SalesTax = 0);
}

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
app.Urls.Add($"http://127.0.0.1:{port}");

// One request at a time over the shared state; the body is read first, errors become { Result, Message } answers.
app.Use(async (context, next) =>
{
    context.Items["body"] = await new StreamReader(context.Request.Body).ReadToEndAsync();
    await State.Gate.WaitAsync();
    try
    {
        var path = context.Request.Path.Value ?? string.Empty;
        if (path.StartsWith("/mobilepay/", StringComparison.OrdinalIgnoreCase)
            && !state.Seed.ApiKeys.Contains(context.Request.Headers["apiKey"].ToString()))
        {
            throw new ApiError(403, "Unknown API key.");
        }

        await next(context);
    }
    catch (ApiError error)
    {
        context.Response.StatusCode = error.Status;
        context.Response.ContentType = "application/json";
        await context.Response.WriteAsync(JsonConvert.SerializeObject(new { Result = error.Result, Message = error.Message }));
    }
    finally
    {
        State.Gate.Release();
    }
});

// The app probes the API root with HEAD before a checkout.
app.MapMethods("/", new[] { "GET", "HEAD" }, () => Results.Ok());

SessionRoutes.Map(app, state);
CatalogRoutes.Map(app, state);
StudentRoutes.Map(app, state);
CheckoutRoutes.Map(app, state);
PaymentRoutes.Map(app, state);
ShiftRoutes.Map(app, state);

// Said once the port is bound, so whoever waits for it can connect at once.
app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine($"Backend listening on http://127.0.0.1:{port}/ (seed {seedFile})"));
app.Run();

static string Option(string[] args, string name, string variable)
{
    var index = Array.IndexOf(args, name);
    return index >= 0 && index + 1 < args.Length ? args[index + 1] : Environment.GetEnvironmentVariable(variable);
}
