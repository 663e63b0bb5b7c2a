/*
 * Drives PAXReaderProvider against FakePaxTerminal over TCP. Each test connects, then checks the
 * provider's callbacks or return values. The fake answers requests starting with A00 with the
 * fixed Initialized reply and every other request with the reply the test supplies.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.PAX;
using static SELROZO.Anywhere.Tests.Pax.FakePaxTerminal;

namespace SELROZO.Anywhere.Tests.Pax;

public class PaxReaderProviderTests
{
    /// <summary>
    /// FS-separated reply fields; the sixth, SN0001, is what CurrentDevice.Identifier reports after
    /// connecting.
    /// </summary>
    private const string Initialized = "0" + FS + "A01" + FS + "1.37" + FS + "000000" + FS + "OK" + FS + "SN0001" + FS + "A920" + FS + "9" + FS + "00:11" + FS + "10" + FS + "32";

    /// <summary>
    /// The TCP socket handler must be registered before Connect, because the provider reaches the
    /// fake only through it.
    /// </summary>
    private static async Task<PAXReaderProvider> Connected(FakePaxTerminal terminal)
    {
        var provider = new PAXReaderProvider();
        provider.RegisterSocketHandler<TcpSocketClient>();
        Assert.True(await provider.Connect("127.0.0.1", terminal.Port));
        return provider;
    }

    private static string Reply(string request, string sale) => request.StartsWith("A00") ? Initialized : sale;

    [Fact]
    public async Task After_connect_and_reconnect_an_approved_sale_raises_OnSwipe_with_the_card_and_gateway_details()
    {
        using var terminal = new FakePaxTerminal(r => Reply(r, PaxClientTests.ApprovedSale));
        var provider = await Connected(terminal);
        SwipeData swipe = null;
        provider.OnSwipe = s => swipe = s;

        Assert.True(await provider.Reconnect());

        Assert.True(await provider.WaitForCard(60, 12.34m, "REF123"));

        Assert.Equal("SN0001", provider.CurrentDevice.Identifier);
        var emv = Assert.IsType<EmvSwipeData>(swipe);
        // Every expected value comes from ApprovedSale. GatewayTxnId is the HRef value after the
        // first '=', with its base64 padding kept (R1c3ODk=). AID and ApplicationLabel come from
        // the AID= and APPLAB= entries.
        Assert.Equal((CardType.Visa, EntryType.Chip, "1111", "JANE DOE", "AUTH42", "R1c3ODk=", "A0000000031010", "VISA CREDIT"),
            (emv.CardType, emv.EntryType, emv.PanLastFour, emv.CardHolderName, emv.AuthCode, emv.GatewayTxnId, emv.AID, emv.ApplicationLabel));
    }

    /// <summary>
    /// The third reply field is the result code: 000100 with DECLINE is a decline, and 100001 with
    /// TIMEOUT is a terminal timeout.
    /// </summary>
    [Theory]
    [InlineData("000100", "DECLINE", false)]
    [InlineData("100001", "TIMEOUT", true)]
    public async Task A_declined_sale_raises_OnReaderError_and_a_terminal_timeout_raises_OnTimeout(string code, string message, bool timeout)
    {
        using var terminal = new FakePaxTerminal(r => Reply(r, "0" + FS + "T01" + FS + "1.37" + FS + code + FS + message));
        var provider = await Connected(terminal);
        ReaderError error = null;
        var timedOut = false;
        provider.OnReaderError = e => error = e;
        provider.OnTimeout = () => timedOut = true;
        provider.OnSwipe = _ => Assert.Fail("no swipe expected");

        // a reported decline ends the wait (true: the checkout retries a false one, a timeout, with a new sale)
        Assert.Equal(!timeout, await provider.WaitForCard(60, 5m, "REF9"));

        Assert.Equal(timeout, timedOut);
        // A decline must give "DECLINE DataReadingError", the message followed by the error type;
        // a timeout must give no error.
        Assert.Equal(timeout ? null : $"{message} {ErrorType.DataReadingError}", error == null ? null : $"{error.ErrorMessage} {error.ErrorType}");
    }

    [Fact]
    public async Task Transaction_history_reads_the_record_count_then_each_record()
    {
        // Builds an R03 reply for record n. The field after OK is the total count, fixed at 2, and
        // n is used in the reference, auth code and gateway id, for example REF1, AUTH1 and GW1.
        static string Record(string n) => "0" + FS + "R03" + FS + "1.37" + FS + "000000" + FS + "OK" + FS + "2" + FS + n
            + FS + "00" + US + "OK" + US + "AUTH" + n + FS + "01" + FS + "01" + FS + FS + "500" + FS + "1111" + US + "4"
            + FS + "4" + n + US + "REF" + n + FS + FS + FS + FS + "HRef=GW" + n;
        // The fake answers each R02 request with the record numbered by its sixth field, and an
        // empty field is answered as record 0. With a total of 2, the history must hold records 0
        // and 1.
        using var terminal = new FakePaxTerminal(r => r.StartsWith("R02") ? Record(r.Split(FS)[5] == "" ? "0" : r.Split(FS)[5]) : Initialized);
        var provider = await Connected(terminal);

        var history = (await provider.GetTransactionHistory()).ToList();

        Assert.Equal(new[] { ("REF0", "AUTH0", "GW0"), ("REF1", "AUTH1", "GW1") },
            history.Select(t => (t.MerchantReferenceNumber, t.AuthCode, t.GatewayTxnId)));
    }
}
