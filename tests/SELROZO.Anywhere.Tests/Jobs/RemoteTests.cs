
namespace SELROZO.Anywhere.Tests.Jobs;

// The app on its RemoteEndpoint (Production) against the back-end stand-in (stubs/Backend, its own process
// on a free port of 127.0.0.1): a clerk logs in and the settings list the server's own stores; a user with MFA gets
// the verification step; a clerk sells by cash (a student the server marks with an outstanding invoice is not added,
// a set price is typed) and the history shows the sale.
public class RemoteTests
{
    [Fact]
    public void A_clerk_logs_in_through_the_server_and_sees_its_stores_in_the_settings()
    {
        using var backend = StandInProcess.Backend();
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url });
        app.SignInToSettings("clerk", "clerk123");

        // the seed has three stores (the demo endpoint has six)
        var shown = string.Empty;
        for (var i = 0; i < 40 && !shown.Contains("#3 Activities and Trips"); i++)
        {
            Thread.Sleep(100);
            app.Send("show");
            shown = app.WaitFor("SaveSettingsButton");
        }

        var stores = shown.Substring(shown.IndexOf("list   DefaultStores:")).Split('\n').Skip(1).TakeWhile(l => l.StartsWith("      #")).ToList();
        Assert.Equal(new[] { "Concessions", "Spirit Wear", "Activities and Trips" }, stores.Select(l => l.Trim().Split(' ', 2)[1].Split(" |")[0]));
    }

    [Fact]
    public void A_user_the_server_asks_for_a_code_is_taken_to_the_two_step_verification()
    {
        using var backend = StandInProcess.Backend();
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url });
        app.LogIn("mfauser", "mfa123", "Cancel");

        Assert.Contains("(MFA MFAModal)", app.WaitFor("2-Step Verification"));
    }

    [Fact]
    public void A_clerk_sells_by_cash_through_the_server_and_the_history_shows_it()
    {
        using var backend = StandInProcess.Backend();
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url, ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("clerk", "clerk123");
        app.SaveSettings();
        app.ShowUntil("#3 Bottled Water");

        app.Send("select ProductsList 1");
        app.WaitFor("Successfully Added Hot Dog To Cart");
        // the server's eligibility: a student with an outstanding invoice can't be added; a set price is typed
        app.Send("select ProductsList Zoo Field Trip");
        app.Send("type AutocompleteRemoteSearch Emma");
        app.Send("select AutocompleteRemoteSearch 1");
        app.ShowUntil("StudentErrorMessage: Has outstanding invoice(s)");
        app.Send("tap TicketButton");
        app.WaitFor("'TicketButton' is disabled");
        app.Send("back");
        app.Send("select ProductsList Library Donation");
        app.Send("type SetPriceEntry 1.50");
        app.Send("tap TicketButton");
        app.WaitFor("Successfully Added Library Donation To Cart");
        app.Send("select RightBarButtons 2");
        app.WaitFor("button CheckoutButton");
        app.Send("tap CheckoutButton");
        app.ShowUntil("Credit Card | Cash | Check");
        app.Send("tap CashPaymentButton");

        // the server's total: 3.00 + the 1.50 set, and its store's 8.25 % on the taxable hot dog
        app.ShowUntil("Pay $4.75");
        app.Send("tap CashPayButton");
        app.ShowUntil("Payment Complete");
        app.Send("tap ReceiptDoneButton");
        app.WaitFor("(Checkout ReturnPage)");
        app.Send("tap Transaction History");
        app.ShowUntil("TotalCash: Cash: $4.75");
    }
}
