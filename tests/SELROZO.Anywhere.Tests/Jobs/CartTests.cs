/*
 * Each test drives the host app through HostApp on a phone layout, signed in and past the
 * first-run settings, and checks the cart preview's "name | (quantity) | price" line after an
 * edit. The promo test points API_URL at a back-end process. The invoice and meal tests use the
 * Demo environment and reach a student's tab through AccountTests.FindStudent.
 */
namespace SELROZO.Anywhere.Tests.Jobs;

// On a phone in the host: the cart preview under the pages (the ticket list the settings turn on) takes
// a promo code that lowers the total, and its lines open the invoice and meal payment edit pages, whose saves change
// the line.
public class CartTests
{
    /// <summary>
    /// A null backendUrl leaves API_URL unset. The method waits for the Products page so that the
    /// test's first command reaches the store rather than the settings alert.
    /// </summary>
    private static HostApp Start(string environment, string user, string password, string backendUrl = null)
    {
        var variables = new Dictionary<string, string> { ["DEVICE_IDIOM"] = "Phone" };
        if (backendUrl != null)
        {
            variables["API_URL"] = backendUrl;
        }

        var app = HostApp.Start(environment, variables);
        app.SignInToSettings(user, password);
        app.SaveSettings();
        app.WaitFor("(Products ProductsPage)");
        return app;
    }

    [Fact]
    public void A_promo_code_in_the_cart_preview_lowers_the_price_and_the_total()
    {
        using var backend = StandInProcess.Backend();
        using var app = Start("Production", "clerk", "clerk123", backend.Url);
        // Lists fill after the page shows, so ShowUntil keeps sending "show" until the row
        // appears.
        app.ShowUntil("#1 Hot Dog");
        app.Send("select ProductsList 1");
        app.ShowUntil("Hot Dog |  (1) | $3.00");

        app.Send("type PromoCodeEntry SAVE2");
        app.Send("tap ApplyPromoCodeButton");
        // The subtotal below drops from $3.00 to $1.00 with the code.
        app.ShowUntil("Hot Dog |  (1) | $3.00 | $1.00"); // the price before the code, then with it
        app.Send("select RightBarButtons 2");
        app.ShowUntil("CartSubTotal: Subtotal: $1.00");
    }

    [Fact]
    public void An_invoice_line_opened_from_the_cart_preview_is_saved_with_another_amount()
    {
        using var app = Start("Demo", "demo", "test12");
        AccountTests.FindStudent(app, "InvoicesTab");
        // The trailing newline makes the button's label match only if it ends at "Next".
        app.WaitFor("button NextButton: Next" + System.Environment.NewLine);
        app.Send("tap NextButton");
        app.ShowUntil("Invoice 4 of 4");
        app.Send("tap InvoicePayButton");
        app.Send("tap InvoiceTicketButton");
        app.ShowUntil("Tuition |  (1) | $1,000.00");

        app.Send("tap ItemDescription");
        // Waiting for the save button ensures the edit page is open before the amount is typed
        // into it.
        app.ShowUntil("button EditCartInvoiceSave");
        app.Send("type PaymentAmountPickerEntry 400");
        app.Send("tap EditCartInvoiceSave");
        app.WaitFor("Successfully Updated Invoice Tuition");
        // The same line now shows $400.00 instead of $1,000.00, so the save changed the existing
        // line rather than adding one.
        app.ShowUntil("Tuition |  (1) | $400.00");
    }

    [Fact]
    public void A_meal_payment_opened_from_the_cart_preview_keeps_its_amount_or_is_saved_with_another()
    {
        using var app = Start("Demo", "demo", "test12");
        AccountTests.FindStudent(app, "MealsTab");
        app.ShowUntil("#2 $20.00");
        app.Send("select MealAmountList 2");
        app.Send("tap TicketButton");
        app.ShowUntil("Joe Smith |  (1) | $20.00");

        // saved unchanged, it keeps its amount
        app.Send("tap ItemDescription");
        app.ShowUntil("button EditMealPaymentSaveButton");
        app.Send("tap EditMealPaymentSaveButton");
        app.WaitFor("Successfully Updated Meal Payment.");
        app.ShowUntil("Joe Smith |  (1) | $20.00");

        app.Send("tap ItemDescription");
        app.ShowUntil("button EditMealPaymentSaveButton");
        // Entry 2 gave $20.00; entry 3 should leave the line at $50.00.
        app.Send("select MealAmountList 3");
        app.Send("tap EditMealPaymentSaveButton");
        app.WaitFor("Successfully Updated Meal Payment.");
        app.ShowUntil("Joe Smith |  (1) | $50.00");
    }
}
