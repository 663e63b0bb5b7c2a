using CALNOREN.Card.Reader.Devices.PAX;
using CALNOREN.Card.Reader.PAX.Client;
using static SELROZO.Anywhere.Tests.Pax.FakePaxTerminal;

namespace SELROZO.Anywhere.Tests.Pax;

public class PaxClientTests
{
    // A T01 reply framed the way the client frames its own requests: one FS between fields, empty fields left empty;
    // the gateway reference carries base64 padding.
    internal static readonly string ApprovedSale =
        "0" + FS + "T01" + FS + "1.37" + FS + "000000" + FS + "OK"
        + FS + "00" + US + "APPROVAL" + US + "AUTH42" + US + "HOSTREF" + US + "7" + US + "3"
        + FS + "01"
        + FS + "1234" + US + "0" + US + "0" + US + "0" + US + "0" + US + "0" + US + US
        + FS + "1111" + US + "4" + US + "1228" + US + US + US + US + "01" + US + "JANE DOE" + US + US + US
        + FS + "42" + US + "REF123" + US + "20250101120000" + US
        + FS + FS + FS + FS + "HRef=R1c3ODk=" + US + "AID=A0000000031010" + US + "TC=5D1E" + US + "APPLAB=VISA CREDIT" + US + "CVM=6";

    public PaxClientTests() => PAXClientBase.RegisterSocketHandler<TcpSocketClient>();

    // The reply's LRC (XOR of the bytes after STX up to ETX) is checked: a good reply is ACKed and read, a bad one
    // NAKed and not taken.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task A_reply_is_ACKed_when_its_LRC_checks_and_NAKed_and_not_taken_when_not(bool badLrc)
    {
        using var terminal = new FakePaxTerminal(_ => "0" + FS + "A01" + FS + "1.37" + FS + "000000" + FS + "OK" + FS + "SN0001", badLrc: badLrc);
        var client = new PAXClient("127.0.0.1", terminal.Port);

        if (badLrc)
            await Assert.ThrowsAsync<CommunicationFailureException>(() => client.InitializeTerminal());
        else
            Assert.Equal("SN0001", (await client.InitializeTerminal()).SerialNumber);

        SpinWait.SpinUntil(() => !terminal.Answers.IsEmpty, 2000);
        Assert.Equal(new[] { badLrc ? 0x15 : 0x06 }, terminal.Answers);
    }

    // A14 has no reply: the cancel is done once the terminal ACKs it.
    [Fact]
    public async Task A_cancel_ends_with_the_terminals_ACK()
    {
        using var terminal = new FakePaxTerminal(_ => null);

        await new PAXClient("127.0.0.1", terminal.Port).Cancel();

        terminal.Requests.TryDequeue(out var request);
        Assert.Equal(Frame("A14" + FS + "1.37"), request);
    }

    [Fact]
    public async Task A_request_the_terminal_does_not_ACK_fails_with_CommunicationFailureException()
    {
        using var terminal = new FakePaxTerminal(_ => null, ack: false);

        await Assert.ThrowsAsync<CommunicationFailureException>(() => new PAXClient("127.0.0.1", terminal.Port).InitializeTerminal());
    }
}
