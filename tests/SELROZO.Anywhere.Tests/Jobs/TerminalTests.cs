
namespace SELROZO.Anywhere.Tests.Jobs;

// The PAX EMV terminal through the host (Production against the back-end stand-in: the Demo
// environment always registers No Reader): the reader is set up in Settings and connects on save; a card sale is
// declined once (the error leads back to the payment methods), then approved for the hot dog with its tax, which the
// server records and the receipt shows; the receipt is printed to its file and the history's Sync reads
// the terminal's report. The back-end and the terminal run in processes of their own.
public class TerminalTests
{
    [Fact]
    public void A_PAX_terminal_set_up_in_the_settings_declines_then_approves_a_card_sale_and_its_receipt_is_printed()
    {
        using var backend = StandInProcess.Backend();
        using var terminal = StandInProcess.Start("PaxTerminal.dll", "listening");
        terminal.Type("decline"); // kept for the first sale
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url, ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("clerk", "clerk123");
        app.Send("select CardReaderList PAX EMV");
        app.Send("type PAXEMVAddressField 127.0.0.1");
        app.Send($"type PAXEMVPortField {terminal.Port}");
        app.SaveSettings();
        terminal.WaitFor("A00 initialize");
        app.ShowUntil("#3 Bottled Water");

        app.CheckOutFirstProduct();
        app.ShowUntil("Payment Failed | DECLINE | Try Again");
        app.Send("tap Try Again");
        terminal.WaitFor("waiting for a card", 2);
        terminal.Type("4111111111111111");
        app.ShowUntil("Payment Complete");
        app.Send("tap Print");

        terminal.WaitFor("APPROVED 3.25 card");
        backend.WaitFor("3.25 by visa");
        var receipt = app.PrintedReceipt();
        Assert.Contains("Charge: $3.25", receipt);
        Assert.Contains("Credit Card: ************1111", receipt);
        app.Send("tap Done");
        app.Send("tap Transaction History");
        app.ShowUntil("button SyncButton");
        app.Send("tap SyncButton");
        terminal.WaitFor("R02 detail report");
    }
}
