/*
 * Runs QuestReaderProvider.Instance against a local HttpListener that imitates the Quest API,
 * checking the requests it sends and the callbacks it raises. QuestAddress fixes one address, key
 * and terminal for the whole run, and each test calls Init with them. The FakeQuestApi fixture
 * listens on that address once for every test here and records each request. Each test calls
 * Api.Start first, to clear the record and set the reply, then sets OnSwipe and OnReaderError,
 * because the shared Instance keeps the handlers set by earlier tests.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.Quest;
using CALNOREN.Card.Reader.Devices.Quest.Exceptions;

namespace SELROZO.Anywhere.Tests.Devices;

// QuestClient keeps one HttpClient for the process, its address and x-api-key fixed at its first call: every test that
// calls the Quest API serves this address (and stops serving it when done) and sets the reader up with these values.
internal static class QuestAddress
{
    /// <summary>
    /// The header and body checks below compare against these same strings.
    /// </summary>
    public const string ApiKey = "KEY-1", TerminalId = "TERM-7";

    /// <summary>
    /// Computed once when the class is first used, so the listener prefix and every Init call get
    /// the same address.
    /// </summary>
    public static readonly string BaseUrl = $"http://127.0.0.1:{Jobs.StandInProcess.FreePort()}/";
}

/// <summary>
/// xUnit creates one FakeQuestApi for this class, passes it to each test's constructor, and
/// disposes it after the last test.
/// </summary>
public class QuestReaderProviderTests : IClassFixture<QuestReaderProviderTests.FakeQuestApi>
{
    // one fake Quest API serves every test here
    private readonly FakeQuestApi Api;

    public QuestReaderProviderTests(FakeQuestApi api)
    {
        Api = api;
        // Init runs before every test with the same values, matching the HttpClient that keeps its
        // first address and key.
        QuestReaderProvider.Instance.Init(QuestAddress.BaseUrl, QuestAddress.ApiKey, QuestAddress.TerminalId);
    }

    [Fact]
    public async Task A_pending_sale_is_polled_until_approved_and_raises_OnSwipe_with_the_card_details()
    {
        // The POST answers pending and every later request answers approved, so a single GET poll
        // ends the wait. The request list checked below confirms there is exactly one poll.
        Api.Start((request, _) => request == "POST /transactions/terminals"
            ? """{"id":"TX1","result":{"status":"pending"}}"""
            : """{"id":"TX1","result":{"status":"approved"},"authCode":"OK123","gatewayTxnId":"GW55","payment":{"receipt":"VISA\nAID A0000000041010\nTC 1A2B3C","instrument":{"card":{"name":"JOHN ROE","expireMonth":"09","expiryYear":"28","last4":"4444","cardType":"MC"}}}}""");
        SwipeData swipe = null;
        QuestReaderProvider.Instance.OnSwipe = s => swipe = s;
        QuestReaderProvider.Instance.OnReaderError = e => Assert.Fail(e.ErrorMessage);

        // The amount 12.345 appears as 1234 in the body checked below, so it is sent in hundredths
        // with the half cent dropped.
        Assert.True(await QuestReaderProvider.Instance.WaitForCard(120, 12.345m, "REF1"));

        var emv = Assert.IsType<EmvSwipeData>(swipe);
        // Month 09 and year 28 join as 0928, MC becomes MasterCard, and the AID and TC values are
        // taken from the receipt lines, while the whole receipt text is also kept.
        Assert.Equal(("JOHN ROE", "0928", "4444", CardType.MasterCard, "GW55", "OK123", EntryType.ContactChip, "VISA\nAID A0000000041010\nTC 1A2B3C", "A0000000041010", "1A2B3C"),
            (emv.CardHolderName, emv.ExpiryDate, emv.PanLastFour, emv.CardType, emv.GatewayTxnId, emv.AuthCode, emv.EntryType, emv.Receipt, emv.AID, emv.TC));
        Assert.Equal(new[] { "POST /transactions/terminals", "GET /transactions/terminals/TX1" }, Api.Requests.Select(r => r.Request));
        Assert.All(Api.Requests, r => Assert.Equal("KEY-1", r.ApiKey));
        // Only the first request's idempotency key is checked to be a GUID.
        Assert.True(Guid.TryParse(Api.Requests[0].Idempotency, out _));
        using var body = JsonDocument.Parse(Api.Requests[0].Body);
        Assert.Equal(("REF1", "TERM-7", 1234m),
            (body.RootElement.GetProperty("reference").GetString(), body.RootElement.GetProperty("payment").GetProperty("terminalId").GetString(),
             body.RootElement.GetProperty("payment").GetProperty("amount").GetDecimal()));
    }

    /// <summary>
    /// A validation error mentioning terminalid not found becomes Invalid Terminal ID, and other
    /// validation messages pass through unchanged. An unknown status such as voided gives
    /// FailedToDecryptData with the status as its message.
    /// </summary>
    [Theory]
    [InlineData("""{"status":"declined"}""", CheckCardMode.SwipeOrInsertOrTap, "card_present", ErrorType.Cancelled, "Transaction Declined / Cancelled")]
    [InlineData("""{"status":"system_error"}""", CheckCardMode.SwipeOrInsertOrTap, "card_present", ErrorType.FailedToConnect, "Failed to connect to Quest device")]
    [InlineData("""{"status":"validation_error","codes":[{"message":"terminalid not found"}]}""", CheckCardMode.ManualEntryOnly, "mail", ErrorType.Validation, "Invalid Terminal ID")]
    [InlineData("""{"status":"validation_error","codes":[{"message":"amount too large"}]}""", CheckCardMode.ManualEntryOnly, "mail", ErrorType.Validation, "amount too large")]
    [InlineData("""{"status":"voided"}""", CheckCardMode.SwipeOrInsertOrTap, "card_present", ErrorType.FailedToDecryptData, "voided")]
    public async Task A_sale_that_is_not_approved_raises_OnReaderError(string result, CheckCardMode mode, string origin, ErrorType type, string message)
    {
        // With $$, the doubled braces mark the interpolation and single braces stay literal JSON,
        // so each case's result object is inserted as is.
        Api.Start((_, _) => $$"""{"id":"TX2","result":{{result}}}""");
        ReaderError error = null;
        QuestReaderProvider.Instance.OnReaderError = e => error = e;
        QuestReaderProvider.Instance.OnSwipe = _ => Assert.Fail("no swipe expected");

        // WaitForCard returns true even for a refused sale; the test learns the outcome only
        // through OnReaderError.
        Assert.True(await QuestReaderProvider.Instance.WaitForCard(120, 5m, "REF2", mode));

        // The null-conditional reads turn a missing error callback into a failed comparison rather
        // than a NullReferenceException.
        Assert.Equal((type, message), (error?.ErrorType, error?.ErrorMessage));
        using var body = JsonDocument.Parse(Assert.Single(Api.Requests).Body);
        // The mode picks the origin: ManualEntryOnly sends mail, and SwipeOrInsertOrTap sends
        // card_present.
        Assert.Equal(origin, body.RootElement.GetProperty("category").GetProperty("origin").GetString());
    }

    [Fact]
    public async Task Transaction_history_is_read_from_the_api_and_needs_Init_first()
    {
        Api.Start((_, _) => """[{"id":"TX1","merchantReferenceNumber":"REF1","authCode":"OK123","gatewayTxnId":"GW55"}]""");

        var history = await QuestReaderProvider.Instance.GetTransactionHistory();

        var transaction = Assert.Single(history);
        Assert.Equal(("REF1", "OK123", "GW55"), (transaction.MerchantReferenceNumber, transaction.AuthCode, transaction.GatewayTxnId));
        Assert.Equal("GET /transactions", Assert.Single(Api.Requests).Request);
        // A new QuestReaderProvider is not the shared Instance and has not been given Init, so
        // both calls throw QuestNotInitializedException.
        await Assert.ThrowsAsync<QuestNotInitializedException>(() => new QuestReaderProvider().GetTransactionHistory());
        await Assert.ThrowsAsync<QuestNotInitializedException>(() => new QuestReaderProvider().WaitForCard(120, 1m));
    }

    public sealed class FakeQuestApi : IDisposable
    {
        private readonly HttpListener _listener = new();
        /// <summary>
        /// Set by Start and called on the Serve loop, which also adds to Requests.
        /// </summary>
        private Func<string, string, string> _respond;

        /// <summary>
        /// Each entry holds the method and path, the raw body, and the x-api-key and
        /// x-idempotency-key headers, each null when absent.
        /// </summary>
        public List<(string Request, string Body, string ApiKey, string Idempotency)> Requests { get; } = new();

        public FakeQuestApi()
        {
            // HttpListener requires the prefix to end in '/', which BaseUrl does.
            _listener.Prefixes.Add(QuestAddress.BaseUrl);
            _listener.Start();
            // The loop runs in the background for the fixture's lifetime, and its task is
            // discarded.
            _ = Task.Run(Serve);
        }

        public void Dispose() => _listener.Close();

        public void Start(Func<string, string, string> respond)
        {
            Requests.Clear();
            _respond = respond;
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Dispose closes the listener, so the pending wait throws while IsListening is
                // false and the loop returns.
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) when (!_listener.IsListening) { return; }
                var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                // AbsolutePath leaves out the query, so tests match on method and path only.
                var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                Requests.Add((request, body, context.Request.Headers["x-api-key"], context.Request.Headers["x-idempotency-key"]));
                // The reply is the string from the handler given to Start, sent as UTF-8 JSON with
                // the default 200 status.
                var json = Encoding.UTF8.GetBytes(_respond(request, body));
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(json);
                context.Response.Close();
            }
        }
    }
}
