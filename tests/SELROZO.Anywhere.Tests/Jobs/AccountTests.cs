namespace SELROZO.Anywhere.Tests.Jobs;

// J20 student invoices, J21 meal-account funds and J25 pay-in-person, as a clerk does them on a phone in the host on the
// demo endpoint: search a student, pay amounts into the cart (the code's check on the amount included), see the cart.
public class AccountTests
{
    private static HostApp StartAtStore()
    {
        var app = HostApp.Start("Demo", new Dictionary<string, string> { ["DEVICE_IDIOM"] = "Phone" });
        app.WaitFor("alert: Parents");
        app.Send("answer Cancel");
        app.WaitFor("button LoginButton");
        app.Send("type UsernameText demo");
        app.Send("type PasswordText test12");
        app.Send("tap LoginButton");
        app.WaitFor("button DeclineButton");
        app.Send("tap AcceptOrCloseButton");
        app.ShowUntil("Tickets Box Office");
        app.Send("tap SaveSettingsButton");
        app.WaitFor("alert: Info");
        app.Send("answer OK");
        app.WaitFor("(Products ProductsPage)");
        return app;
    }


    private static void FindStudent(HostApp app, string tab)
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
        app.WaitFor("Payment amount cannot be less than or equal to zero.");
        app.Send("answer OK");
        app.Send("tap InvoicePayButton");
        app.Send("tap InvoiceTicketButton");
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

    // EditInvoice's StudentInvoiceContentView: its payment controls follow the amount where the view shows its ticket
    // button, and stay open where it shows none (the edit page saves with its own button).
    [Theory]
    [InlineData(0, true, false)]
    [InlineData(5, true, true)]
    [InlineData(0, false, true)]
    public void The_invoice_view_opens_its_payment_controls_for_an_amount_or_when_editing(int amount, bool showTicketButton, bool open)
    {
        var converter = new SELROZO.Anywhere.Views.Converters.OutstandingBalanceAmountConverter();
        Assert.Equal(open, converter.Convert(new object[] { (decimal)amount, showTicketButton }, typeof(bool), null, System.Globalization.CultureInfo.InvariantCulture));
    }

    // J25: remote configuration allows the tab; its web view opens the Tickets page of payInPerson.json for the session.
    [Fact]
    public void The_in_person_tab_opens_the_tickets_box_office_page()
    {
        using var app = StartAtStore();

        app.Send("tap InPersonTab");
        var shown = app.ShowUntil("web    TicketsWebView:");
        Assert.Contains("AppBarTitle: Tickets Box Office", shown);
        Assert.Contains("web    TicketsWebView: http://127.0.0.1:5080/ipc/tickets?store=&magicToken=", shown);
    }
}
