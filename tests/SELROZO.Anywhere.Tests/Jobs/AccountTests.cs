namespace SELROZO.Anywhere.Tests.Jobs;

// J20 student invoices, J21 meal-account funds and J25 pay-in-person, as a clerk does them on a phone in the host on the
// demo endpoint (pay-in-person against the back-end stand-in): search a student, pay amounts into the cart (the code's
// check on the amount included), see the cart.
public class AccountTests
{
    private static HostApp StartAtStore()
    {
        var app = HostApp.Start("Demo", new Dictionary<string, string> { ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("demo", "test12");
        app.ShowUntil("Tickets Box Office");
        app.SaveSettings();
        app.WaitFor("(Products ProductsPage)");
        return app;
    }

    // Opens the tab and picks Joe Smith from its student search.
    internal static void FindStudent(HostApp app, string tab)
    {
        app.Send("tap " + tab);
        app.WaitFor("entry  searchBar");
        app.Send("type searchBar smith");
        app.ShowUntil("#1 Joe Smith | ID: 10101");
        app.Send("select StudentList 1");
    }

    [Fact]
    public void Invoices_are_paid_in_part_and_in_full_into_the_cart_and_an_empty_amount_is_refused()
    {
        using var app = StartAtStore();
        FindStudent(app, "InvoicesTab");
        app.WaitFor("button NextButton: Next" + System.Environment.NewLine);
        app.Send("tap NextButton");
        app.ShowUntil("Invoice 4 of 4");

        // another amount, left empty: the code refuses it
        app.Send("tap InvoicePayButton");
        app.Send("tap PartialAmountCheckBox");
        app.Send("tap InvoiceTicketButton");
        Assert.DoesNotContain("Successfully Added", app.WaitFor("Payment amount cannot be less than or equal to zero."));
        app.Send("answer OK");
        app.Send("tap InvoicePayButton");
        Assert.DoesNotContain("Remove from Cart", app.ShowUntil("button InvoiceTicketButton"));
        app.Send("tap PartialAmountCheckBox");
        app.Send("type PaymentAmountPickerEntry 25");
        app.Send("tap InvoiceTicketButton");
        app.WaitFor("Successfully Added Invoice");

        // the remaining amounts of the others
        app.Send("tap AddAllToCartButton");
        app.WaitFor("Invoices have been added to the cart");
        app.Send("select RightBarButtons 1");
        var cart = app.ShowUntil("CartTotal");
        Assert.Contains("CartTotal: Total: $2,635.00", cart);
    }

    [Fact]
    public void A_fixed_meal_amount_goes_into_the_cart()
    {
        using var app = StartAtStore();
        FindStudent(app, "MealsTab");
        app.ShowUntil("#2 $20.00");

        app.Send("select MealAmountList 2");
        app.Send("tap TicketButton");
        app.WaitFor("Successfully Added Meal Payment.");
        app.Send("select RightBarButtons 1");
        var cart = app.ShowUntil("CartTotal");
        Assert.Contains("#1 Joe Smith | Joe Smith | $20.00", cart);
        Assert.Contains("CartTotal: Total: $20.00", cart);
    }

    // The district's limits are $5 to $200: no amount or one above them is refused, one within goes into the cart.
    [Fact]
    public void A_custom_meal_amount_outside_the_limits_is_refused_and_one_within_goes_into_the_cart()
    {
        using var app = StartAtStore();
        FindStudent(app, "MealsTab");
        app.ShowUntil("#2 $20.00");

        app.Send("tap TicketButton"); // no amount chosen
        app.WaitFor("min/max range");
        app.Send("answer OK");
        app.Send("type CustomAmountEntry 500");
        app.Send("tap TicketButton");
        app.WaitFor("min/max range");
        app.Send("answer OK");
        app.Send("type CustomAmountEntry 12");
        app.Send("tap TicketButton");
        app.WaitFor("Successfully Added Meal Payment.");
        app.Send("select RightBarButtons 1");
        Assert.Contains("CartTotal: Total: $12.00", app.ShowUntil("CartTotal"));
    }

    // J25 against the back-end stand-in: remote configuration allows the tab; its web view opens the Tickets page of
    // payInPerson.json with the session's magic token, for which the server's page lists the open web carts; a cart's
    // link is paid in the app, and the page signs in again when the checkout sends it back.
    [Fact]
    public void The_in_person_tab_opens_the_tickets_box_office_page_of_the_session_and_checks_out_its_cart()
    {
        using var backend = StandInProcess.Backend();
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url, ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("clerk", "clerk123");
        app.ShowUntil("Tickets Box Office");
        app.SaveSettings();
        app.Send("tap InPersonTab");
        var shown = app.ShowUntil("web    TicketsWebView:");
        Assert.Contains("AppBarTitle: Tickets Box Office", shown);

        var url = System.Text.RegularExpressions.Regex.Match(shown, @"web    TicketsWebView: (\S+)").Groups[1].Value;
        Assert.StartsWith(backend.Url + "ipc/tickets?store=&magicToken=", url);
        using var http = new HttpClient();
        Assert.Contains("msbanywhere://checkout?clientID=D100&cartID=C1", http.GetStringAsync(url).Result);

        // the cart's link checks it out in the app; its Done goes back to the page, which asks to sign in again
        app.Send("follow TicketsWebView Cart C1");
        app.ShowUntil("Amount due: $25.56");
        app.Send("tap CashPaymentButton");
        app.Send("type CashCustomAmount 30");
        app.Send("tap CashPayButton");
        app.ShowUntil("$4.44 change out of $30.00");
        backend.WaitFor("25.56 by cash");
        app.Send("tap Done");
        app.ShowUntil("web    TicketsWebView: " + backend.Url + "ipc/tickets?store=" + System.Environment.NewLine);
        app.Send("follow TicketsWebView Sign in again");
        url = System.Text.RegularExpressions.Regex.Match(app.ShowUntil("&magicToken="), @"web    TicketsWebView: (\S+)").Groups[1].Value;
        Assert.DoesNotContain("cartID=C1", http.GetStringAsync(url).Result);
    }
}
