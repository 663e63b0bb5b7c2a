namespace SELROZO.Anywhere.Tests.Jobs;

// The Quest terminal through the host (Production against the back-end stand-in, both in the
// country Australia, where the app offers Quest and prices hold their tax, and the Quest API URL set to its stand-in):
// the terminal id and API key are entered in Settings and saved through the reader's FactoryMethod; a
// mistyped key is refused until it is corrected in Settings; a card sale is declined once at the terminal (the error
// leads back to the payment methods), then approved for the amount due, which the server records and the receipt
// shows; the receipt is printed to its file. The
// terminal path: the history refunds a card through the terminal in Australia alone, whose terminal is Quest (elsewhere
// a card is refunded by the server alone, as AfterSaleTests' refund).
public class QuestTests
{
    // The clerk signs in through the back-end in Australia, sets up the Quest terminal in the first-run settings and
    // checks out a hot dog: the payment methods are shown.
    private static HostApp StartAtCheckout(StandInProcess backend, StandInProcess terminal, string apiKey)
    {
        var app = HostApp.Start("Production", new Dictionary<string, string>
        {
            ["API_URL"] = backend.Url, ["APP_COUNTRY"] = "AU", ["QUEST_API_URL"] = terminal.Url, ["DEVICE_IDIOM"] = "Phone"
        });
        app.SignInToSettings("clerk", "clerk123", "OK");
        app.Send("select CardReaderList Quest");
        app.Send("type QuestTerminalIDField T100");
        app.Send($"type QuestAPIKeyField {apiKey}");
        app.SaveSettings();
        app.ShowUntil("#3 Bottled Water");
        app.CheckOutFirstProduct();
        app.ShowUntil("Amount due: $3.00 | Credit Card");
        return app;
    }

    [Fact]
    public void A_Quest_terminal_set_up_in_the_settings_declines_then_approves_a_card_sale_and_its_receipt_is_printed()
    {
        using var backend = StandInProcess.Backend("--country", "AU");
        using var terminal = StandInProcess.Start("QuestApi.dll", "listening", "--api-key", "key-123");
        terminal.Type("decline"); // kept for the first sale
        using var app = StartAtCheckout(backend, terminal, "key-12");
        app.Send("tap Credit Card");
        app.ShowUntil("Payment Failed | unauthorized | Try Again");
        app.Send("tap Try Again");
        app.ShowUntil("Amount due: $3.00 | Credit Card");
        app.Send("tap Cancel");
        app.Send("tap Settings");
        app.ShowUntil("API Key: | key-12");
        app.Send("type QuestAPIKeyField key-123");
        app.Send("tap SaveSettingsButton");
        app.ShowUntil("#3 Bottled Water");
        app.Send("select RightBarButtons 2");
        app.WaitFor("button CheckoutButton");
        app.Send("tap CheckoutButton");
        app.ShowUntil("Amount due: $3.00 | Credit Card");
        app.Send("tap Credit Card");
        terminal.WaitFor("Terminal T100: sale 3.00");
        app.ShowUntil("Payment Failed | Transaction Declined / Cancelled | Try Again");
        app.Send("tap Try Again");
        app.ShowUntil("Amount due: $3.00 | Credit Card");
        app.Send("tap Credit Card");
        terminal.WaitFor("waiting for a card", 2);
        terminal.Type("4111111111111111 Jane Doe");
        app.ShowUntil("Payment Complete");
        app.Send("tap Print");

        terminal.WaitFor("approved 3.00 card");
        backend.WaitFor("3.00 by visa");
        var receipt = app.PrintedReceipt();
        Assert.Contains("Charge: $3.00", receipt);
        Assert.Contains("Cardholder Name: JANE DOE", receipt);
        Assert.Contains("Credit Card: ************1111", receipt);
    }

    [Fact]
    public void A_card_paid_on_the_terminal_is_refunded_at_the_terminal_after_an_administrator_signs_in()
    {
        using var backend = StandInProcess.Backend("--country", "AU");
        using var terminal = StandInProcess.Start("QuestApi.dll", "listening");
        terminal.Type("4111111111111111"); // kept for the sale
        terminal.Type("4111111111111111"); // kept for the refund
        using var app = StartAtCheckout(backend, terminal, "key-123");
        app.Send("tap Credit Card");
        app.ShowUntil("Payment Complete");
        app.Send("tap Done");

        app.Send("tap Transaction History");
        app.ShowUntil("DataGrid:" + System.Environment.NewLine + "      #1 ");
        app.Send("select DataGrid 1");
        app.ShowUntil("#1 Hot Dog Regular | $3.00 | Success");
        app.Send("tap RefundButton");
        app.WaitFor("button RefundTapButton");
        app.Send("tap RefundTapButton");
        app.WaitFor("button AdminLoginButton");
        app.Send("type AdminUsernameEntry admin");
        app.Send("type AdminPasswordEntry admin123");
        app.Send("tap AdminLoginButton");

        app.WaitFor("Transaction has been refunded.");
        terminal.WaitFor("waiting for a card", 2);
        backend.WaitFor("[backend] refund ");
    }
}
