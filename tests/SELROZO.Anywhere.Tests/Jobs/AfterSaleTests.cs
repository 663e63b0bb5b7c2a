/*
 * Covers the after-sale, shift and end-of-day jobs by driving the host with text commands and
 * reading its screen dumps and files. Most tests sign in on the Demo environment, and the shift
 * tests turn shift mode on as the demo administrator. StartShift then opens a shift for Sam Harper
 * with $100 starting cash; the later shift-list and close-out checks rely on that amount. The
 * refund test instead points a Production host at a local back end, and SellMealDeposit seeds that
 * back end with an order over HTTP before the app starts.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace SELROZO.Anywhere.Tests.Jobs;

// After the sale, shifts and end of day, as a user does them in the host: the transaction history (J26), a
// refund (J27, against the back-end stand-in, which refuses to refund more than was paid), a receipt sent again
// (J28), the cash drawer (J30), shift mode with its flyout button and app-bar clock and its prompts at checkout, log
// out and login (J31/J32, and A7 of the access jobs), shift users (J33),
// today's shifts (J34) and the end-of-day close-out with its printed summary (J35).
public class AfterSaleTests
{
    /// <summary>
    /// Multi-line expectations are joined with the platform newline so that they match the host's
    /// output line breaks.
    /// </summary>
    private static readonly string NewLine = System.Environment.NewLine;

    // Signs in on the demo endpoint and accepts the terms; the first-run settings page is open.
    private static HostApp StartAtSettings(string user = "demo", string idiom = "Tablet")
    {
        // The device idiom defaults to Tablet; Phone changes which app-bar buttons appear and in
        // what order.
        var app = HostApp.Start("Demo", new Dictionary<string, string> { ["DEVICE_IDIOM"] = idiom });
        app.SignInToSettings(user, "test12");
        return app;
    }

    // The demo administrator turns shift mode on in the first-run settings and lands on the store.
    private static HostApp StartInShiftMode(string idiom = "Tablet")
    {
        var app = StartAtSettings("oneda", idiom);
        app.Send("tap ShiftModeSwitch");
        // The test waits for the switch to read on before saving, so the saved settings include
        // shift mode.
        app.WaitFor("switch ShiftModeSwitch: on");
        app.SaveSettings();
        // START SHIFT in the flyout means shift mode is on and no shift is open.
        app.ShowUntil("flyout ShiftMode: START SHIFT");
        return app;
    }

    /// <summary>
    /// Pass false when the shift page is already open, as it is after the checkout prompt's Start
    /// Shift answer.
    /// </summary>
    private static void StartShift(HostApp app, bool fromFlyout = true)
    {
        if (fromFlyout)
        {
            app.Send("tap ShiftMode");
        }

        app.ShowUntil("label  StartEndCashText: Starting Cash:");
        app.Send("type UserAutoComplete Sam Harper");
        app.Send("type CashEntry 100");
        app.Send("tap ShiftSubmitButton");
        // The flyout turning to END SHIFT confirms the shift is open with $100 starting cash.
        app.ShowUntil("flyout ShiftMode: END SHIFT");
    }


    private static string OpenFirstOrder(HostApp app)
    {
        app.Send("tap SideDrawerTransactionHistoryLabel");
        // The row pattern needs at least one row, numbered #1, before the first one is selected.
        app.ShowUntil("DataGrid:" + NewLine + "      #1 ");
        app.Send("select DataGrid 1");
        app.ShowUntil("TransactionItems:" + NewLine + "      #1 ");
        // The order page is shown again and read up to EmailReceiptButton, so the returned text is
        // a full dump with the totals and items.
        app.Send("show");
        return app.WaitFor("button EmailReceiptButton");
    }

    [Fact]
    public void The_history_lists_the_payments_with_totals_by_method_and_opens_an_order_s_items()
    {
        using var app = StartAtSettings();

        var shown = OpenFirstOrder(app);

        // the demo data's amounts and order numbers are drawn anew at each start
        Assert.Matches(@"TotalCash: Cash: \$[1-9][\d,]*\.\d\d" + NewLine + @"  label  TotalCheck: Check: \$[1-9][\d,]*\.\d\d", shown);
        Assert.Matches(@"label  SelectedOrder: Order \w+", shown);
        Assert.Contains("#1 UI Test Product 1 | $12.25 | Success", shown);
    }

    [Fact]
    public void A_clerk_refunds_a_payment_through_an_administrator_and_a_second_refund_of_it_is_refused()
    {
        using var backend = StandInProcess.Backend();
        // The $10.00 deposit for K1001 is made before the app starts, so it is the first order in
        // the history.
        SellMealDeposit(backend.Url, "K1001", 10m);
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url });
        app.SignInToSettings("clerk", "clerk123");
        Assert.Contains("#1 Meal account deposit | $10.00 | Success", OpenFirstOrder(app));

        // The loop makes two passes with the same steps. The first refund succeeds, and the second
        // gets the problem message. Each pass needs administrator credentials, because the
        // signed-in user is the clerk.
        foreach (var answer in new[] { "Transaction has been refunded.", "there was a problem refunding this transaction" })
        {
            app.Send("tap RefundButton");
            app.WaitFor("Are you sure you want to refund this transaction?");
            app.Send("answer Yes");
            app.Send("type AdminUsernameEntry admin");
            app.Send("type AdminPasswordEntry admin123");
            app.Send("tap AdminLoginButton");
            app.WaitFor(answer);
            app.Send("answer OK");
            app.Send("select DataGrid 1");
            // After each pass, the row shows Refund, and it still does after the refused second
            // attempt.
            app.ShowUntil("#1 Meal account deposit | $10.00 | Refund");
        }

        // Exactly one refund line appears in the back end's output, so only the first refund went
        // through.
        Assert.Single(Regex.Matches(backend.Output, @"\[backend\] refund "));
    }

    [Fact]
    public void A_receipt_is_sent_again_to_a_well_formed_address_only()
    {
        using var app = StartAtSettings();
        OpenFirstOrder(app);

        app.Send("tap EmailReceiptButton");
        app.WaitFor("button CancelEmailButton");
        app.Send("type EmailAddressEntry someone@");
        // "someone@" has no domain, so the Send button stays disabled.
        Assert.Contains("button SendEmailButton: Send (disabled)", app.WaitFor("button CancelEmailButton"));
        app.Send("type EmailAddressEntry someone@school.example");
        // The fresh dump is awaited before tapping, so Send is enabled for the well-formed address
        // when it is pressed.
        app.WaitFor("button CancelEmailButton");
        app.Send("tap SendEmailButton");

        app.WaitFor("Sent payment receipt successfully.");
    }

    [Fact]
    public void The_flyout_opens_the_cash_drawer_and_the_opening_is_recorded()
    {
        using var app = StartAtSettings();

        app.Send("tap Open Cash Drawer");
        app.WaitFor("== page");

        var log = Path.Combine(app.DataDirectory, "receipts", "cashDrawer.log");
        // The test polls for up to 40 × 250 ms = 10 s; if the log never appears, ReadAllText
        // throws and the test fails.
        for (var i = 0; i < 40 && !File.Exists(log); i++)
        {
            Thread.Sleep(250);
        }

        Assert.Contains("cash drawer opened", File.ReadAllText(log));
    }

    [Fact]
    public void A_shift_starts_from_the_flyout_and_ends_from_the_app_bar_clock()
    {
        using var app = StartInShiftMode();
        StartShift(app);

        // In shift mode, the first app-bar button is the clock, which opens the end-of-shift page
        // for the open shift.
        app.Send("select RightBarButtons 1");
        app.ShowUntil("label  StartEndCashText: Ending Cash:");
        Assert.Contains("label  ShiftName: Sam Harper", app.WaitFor("ShiftSubmitButton"));
        // Ending cash of 140 against 100 starting; the shift closes and the flyout returns to
        // START SHIFT.
        app.Send("type CashEntry 140");
        app.Send("tap ShiftSubmitButton");

        app.ShowUntil("flyout ShiftMode: START SHIFT");
    }

    [Fact]
    public void Checking_out_without_a_shift_asks_to_start_one_and_keeps_the_cart_for_the_checkout()
    {
        using var app = StartInShiftMode("Phone");
        app.Send("select RightBarButtons 2"); // the phone's search, after the clock
        app.Send("type searchBar Single Barcode Scan Product");
        app.ShowUntil("#1 Single Barcode Scan Product |");
        app.Send("select ProductsList Single Barcode Scan Product");
        app.WaitFor("Successfully Added Single Barcode Scan Product To Cart.");
        // On a phone, the third app-bar button, after the clock and the search, opens the cart.
        app.Send("select RightBarButtons 3");
        app.ShowUntil("button CheckoutButton");
        app.Send("tap CheckoutButton");
        app.WaitFor("No active shift has been detected.");
        app.Send("answer Start Shift");
        // The prompt's Start Shift answer opened the shift page directly, so the flyout tap is
        // skipped.
        StartShift(app, false);

        app.Send("select RightBarButtons 3");
        app.ShowUntil("button CheckoutButton");
        app.Send("tap CheckoutButton");
        // The cart survived the shift prompt, and its $3.75 reaches checkout.
        app.ShowUntil("Amount due: $3.75");
    }

    [Fact]
    public void Log_out_asks_to_end_the_open_shift_first_and_the_next_login_offers_to_start_one()
    {
        using var app = StartInShiftMode();
        StartShift(app);
        app.Send("tap Log Out");
        // While a shift is open, Log Out is blocked by this prompt until the shift is ended.
        app.WaitFor("Please end your current shift before logging out.");
        app.Send("answer End Shift");
        app.ShowUntil("label  StartEndCashText: Ending Cash:");
        app.Send("type CashEntry 140");
        app.Send("tap ShiftSubmitButton");
        app.ShowUntil("flyout ShiftMode: START SHIFT");
        app.Send("tap Log Out");
        app.WaitFor("Are you sure you want to log out?");
        app.Send("answer Yes");
        app.LogIn("oneda", "test12");

        // Logging in again in shift mode with no open shift offers to start one.
        app.WaitFor("Would you like to start a shift?");
        app.Send("answer Yes");
        app.ShowUntil("label  StartEndCashText: Starting Cash:");
    }

    [Fact]
    public void The_administrator_adds_a_shift_user_and_removes_it_and_a_clerk_adds_one_with_the_administrator_s_credentials()
    {
        using var app = StartInShiftMode();
        app.Send("tap ShiftMode");
        app.ShowUntil("button AddShiftUserButton");

        app.Send("tap AddShiftUserButton");
        app.Send("type AddUserPopUpFirstName Pat");
        app.Send("type AddUserPopUpSecondName Lee");
        app.Send("tap AddUserPopUpAddButton");
        app.WaitFor("User added successfully");
        app.Send("answer OK");
        app.Send("type UserAutoComplete Pat");
        // The new user is listed seventh in the autocomplete.
        app.ShowUntil("#7 Pat Lee");
        app.Send("type UserAutoComplete Pat Lee");
        app.Send("tap DeleteShiftUserButton");
        app.WaitFor("Are you sure you want to delete this shift user?");
        app.Send("answer Yes");
        app.WaitFor("User deleted successfully");
        app.Send("answer OK");
        app.Send("type UserAutoComplete Pat");

        // After the delete, typing "Pat" no longer lists Pat Lee.
        Assert.DoesNotContain("Pat Lee", app.WaitFor("SelectedShiftUser"));

        app.Send("tap Log Out");
        app.Send("answer Yes");
        // Here demo signs in as the clerk from the test's name; adding a user then asks for an
        // administrator's name and password.
        app.Send("type UsernameText demo");
        app.Send("type PasswordText test12");
        app.Send("tap LoginButton");
        app.WaitFor("Would you like to start a shift?");
        app.Send("answer Yes");
        app.Send("tap AddShiftUserButton");
        app.Send("type AddUserPopUpFirstName Pat");
        app.Send("type AddUserPopUpSecondName Lee");
        app.Send("tap AddUserPopUpAddButton");
        app.Send("type AdminAuthenticationPopUpUsername OneDA");
        app.Send("type AdminAuthenticationPopUpPassword test12");
        app.Send("tap AdminAuthenticationPopUpValidateButton");
        app.WaitFor("User added successfully");
    }

    [Fact]
    public void Today_s_shifts_list_the_open_shift_and_its_close_out_button_ends_it_first()
    {
        using var app = StartInShiftMode();
        StartShift(app);

        app.Send("tap Shifts and Close Out");
        var shown = app.ShowUntil("button CloseOutButton");
        // The row reads user | start time | Open | starting cash, and the cash is the $100.00 from
        // StartShift.
        Assert.Matches(@"#1 Sam Harper \| [^|]+ \| Open \| \$100\.00", shown);
        // While a shift is open, the close-out button ends it instead of closing out.
        Assert.Contains("button CloseOutButton: End Open Shift", shown);
        app.Send("tap CloseOutButton");

        app.ShowUntil("label  StartEndCashText: Ending Cash:");
    }

    [Fact]
    public void The_end_of_day_wizard_counts_the_drawer_prints_the_summary_and_closes_out_the_day()
    {
        using var app = StartInShiftMode();
        StartShift(app);
        app.Send("tap Shifts and Close Out");
        app.ShowUntil("button CloseOutButton: End Open Shift");
        app.Send("tap CloseOutButton");
        app.ShowUntil("label  StartEndCashText: Ending Cash:");
        // Ending cash matches the $100 start, and the button then turns to Close Out.
        app.Send("type CashEntry 100");
        app.Send("tap ShiftSubmitButton");
        app.ShowUntil("button CloseOutButton: Close Out");

        app.Send("tap CloseOutButton");
        app.ShowUntil("Close Out Entire Day");
        app.Send("tap UnreconciledShiftsToggle");
        app.Send("tap EODNextButton");
        app.ShowUntil("button EODNextButton: Count your drawer");
        app.Send("tap EODNextButton");
        // Continue stays disabled until the drawer has been counted.
        app.ShowUntil("button EODNextButton: Continue to summary and reports (disabled)");
        // One bill goes in the seventh count entry, which the printed summary shows as $100.00 × 1
        // = $100.00.
        app.Send("type BillCountEntry#7 1");
        app.Send("tap ChecksButton");
        // Saving the second check reconciles one of the three checks.
        app.Send("select CheckDetailsList 2");
        app.Send("tap CheckCreditSaveButton");
        app.ShowUntil("1 of 3 Checks Reconciled");
        app.Send("tap EODNextButton");
        // The summary row adds $100.00 cash and $5.00 in checks to give $105.00.
        app.ShowUntil("#4 Total cash: $100.00 | Checks: $5.00 | Credit: $0.00 | Total: $105.00 | Print | Email | Preview");
        app.Send("tap PrintSummaryButton");
        app.Send("tap EODNextButton");
        app.Send("tap PrintConfirmButton");
        app.Send("tap CloseDayButton");

        // The closed day lists the shift as Reconciled with its $100.00.
        Assert.Matches(@"#1 Sam Harper \| [^|]+ \| [^|]+ \| \$100\.00 \| Reconciled", app.ShowUntil("| Reconciled"));
        // Single requires exactly one text file in the receipts folder, the printed summary; none
        // or several fail the test.
        var printed = Directory.GetFiles(Path.Combine(app.DataDirectory, "receipts"), "*.txt").Select(File.ReadAllText).Single();
        Assert.Matches(@"\$100\.00 +1 +\$100\.00", printed);
    }

    // A clerk's cash deposit to a student's meal account, as the app's checkout sends it.
    private static void SellMealDeposit(string url, string studentKey, decimal amount)
    {
        // The url must end in "/", since the API path is appended to it directly.
        using var client = new HttpClient { BaseAddress = new Uri(url + "mobilepay/3.0/") };
        client.DefaultRequestHeaders.Add("apiKey", "local-demo");
        // Basic credentials are used only to open the session; later calls carry its token
        // instead.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes("clerk:clerk123")));
        // The session is posted with an empty body, and its JSON reply holds the Token.
        var session = JObject.Parse(client.PostAsync("sessions", null).Result.Content.ReadAsStringAsync().Result);
        client.DefaultRequestHeaders.Authorization = null;
        client.DefaultRequestHeaders.Add("token", (string)session["Token"]);
        // The body maps the student key to the amount under FundingDetailsMeals, with Cash as the
        // payment method.
        var body = new JObject { ["FundingDetailsMeals"] = new JObject { [studentKey] = amount }, ["PaymentMethodDetails"] = new JObject { ["PaymentMethodType"] = "Cash" } };
        // EnsureSuccessStatusCode throws on any non-success status, so a failed seeding stops the
        // test before the app starts.
        client.PostAsync("checkout/process", new StringContent(body.ToString(), Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
    }
}
