namespace SELROZO.Anywhere.Tests.Jobs;

// Through the host against the back-end stand-in: a hot dog ($3.25 with its store's tax) checked
// out by check at a typed location (its sales tag), its receipt texted and e-mailed from the receipt step; and by a card
// keyed by hand, whose expired date the form refuses until a valid one is typed, after which the receipt options show and
// the paid line leaves the cart.
public class CheckoutTests
{
    private static HostApp StartAtPaymentMethods(StandInProcess backend)
    {
        var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url, ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("clerk", "clerk123");
        app.Send("tap RecordLocationSwitch");
        app.Send("select SalesTagOptions Free Text");
        app.Send("type locationPicker Gym Booth B");
        app.Send("tap SaveLocationButton");
        app.SaveSettings();
        app.ShowUntil("#1 Hot Dog");
        app.CheckOutFirstProduct();
        app.ShowUntil("Credit Card | Cash | Check");
        return app;
    }

    [Fact]
    public void A_check_pays_the_sale_and_its_receipt_is_texted_and_e_mailed()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtPaymentMethods(backend);
        app.Send("tap CheckPaymentButton");
        app.ShowUntil("Pay $3.25");
        app.Send("type CheckNumber 1234");
        app.Send("tap CheckPayButton");
        app.ShowUntil("Payment Complete");
        Assert.Contains("3.25 by check, salesTag \"Gym Booth B\"", backend.WaitFor("salesTag"));

        app.Send("type PhoneNumberEntry 5555550123");
        app.Send("tap PhoneNumberButton");
        Assert.Matches(@"receipt of order G\d+ \(3\.25\) texted to 5555550123", backend.WaitFor("texted"));
        app.Send("type EmailEntry Pat@Example.com");
        app.Send("tap EmailButton");
        Assert.Matches(@"receipt of order G\d+ \(3\.25\) e-mailed to pat@example\.com", backend.WaitFor("e-mailed"));
    }

    [Fact]
    public void A_keyed_card_with_an_expired_date_is_refused_then_paid_with_a_valid_one()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtPaymentMethods(backend);
        app.Send("tap CreditCardPaymentButton");
        app.WaitFor("Pay $3.25");
        app.Send("type CreditCardNameOnCard Pat Doe");
        app.Send("type CreditCardNumber 4111111111111111");
        app.Send("type CreditCardSecurityCode 123");
        app.Send("type CreditCardZipCode 12345");
        app.Send("type CreditCardExpirationDate 01/20");
        app.WaitFor("Date must be higher or equal to");
        app.Send("tap CreditCardPayButton");
        Assert.Contains("Date must be higher or equal to", app.WaitFor("Pay $3.25"));

        app.Send($"type CreditCardExpirationDate 12/{DateTime.Today.Year % 100 + 2}");
        app.Send("tap CreditCardPayButton");
        app.ShowUntil("| Email Receipt | Send");
        backend.WaitFor("3.25 by visa");
        app.Send("tap Done");
        app.ShowUntil("CartTotal: Total: $0.00");
    }
}
