namespace SELROZO.Anywhere.Tests.Jobs;

// Selling in the demo environment as a user does it in the host: browse the catalogue (J16), configure a
// product and add it to the cart (J18), edit the cart (J22), check out by cash with a short amount first (J23a) and
// the receipt step that follows it with the cash drawer (J24).
public class SellingTests
{
    private static HostApp StartAtStore(string idiom = "Tablet")
    {
        var app = HostApp.Start("Demo", new Dictionary<string, string> { ["DEVICE_IDIOM"] = idiom });
        app.SignInToSettings("demo", "test12");
        app.SaveSettings();
        app.ShowUntil("button LoadMoreButton");
        if (idiom == "Phone")
        {
            // the phone's search button in the app bar shows the search bar
            app.Send("select RightBarButtons 1");
            app.WaitFor("entry  searchBar");
        }

        return app;
    }


    // Finds the product by search text and taps it: single-action mode adds a product that needs no more choices.
    private static void QuickAdd(HostApp app, string product)
    {
        app.Send($"type searchBar {product}");
        app.ShowUntil($"#1 {product} |");
        app.Send($"select ProductsList {product}");
        app.WaitFor($"Successfully Added {product} To Cart.");
    }

    [Fact]
    public void The_catalogue_filters_by_category_and_search_text_and_lists_the_grades()
    {
        using var app = StartAtStore();

        var shown = app.ShowUntil("GradeFilterList:");
        Assert.DoesNotContain("Models.FilterItem", shown);
        app.Send("select CategoryList View All");
        app.Send("select CategoryList Drinks");
        shown = app.ShowUntil("#5 Bottled Water 20oz");
        Assert.DoesNotContain("Demo Product", shown);
        app.Send("type searchBar Diet");
        shown = app.ShowUntil("entry  searchBar: \"Diet\"");
        shown = app.ShowUntil("ProductsList:" + System.Environment.NewLine + "      #1 Diet Cola" + System.Environment.NewLine + "  button LoadMoreButton");
    }

    [Fact]
    public void A_product_with_student_and_stock_option_goes_into_the_cart_and_the_badge_counts_it()
    {
        using var app = StartAtStore("Phone");
        app.Send("type searchBar Diet Cola");
        app.ShowUntil("#1 Diet Cola |");
        app.Send("select ProductsList Diet Cola");
        app.ShowUntil("button TicketButton: Add To Cart");

        app.Send("type AutocompleteRemoteSearch Joe Smith");
        app.ShowUntil("#1 Joe Smith");
        app.Send("select AutocompleteRemoteSearch 1");
        app.ShowUntil("label  SelectedStudent: Joe Smith");
        app.Send("select StockOptionPicker Medium ($3.00)");
        app.Send("tap TicketButton");
        app.WaitFor("Successfully Added Diet Cola To Cart.");

        app.ShowUntil("#2 \uF07A | 1"); // the cart icon and its badge
        app.Send("select RightBarButtons 2");
        var cart = app.ShowUntil("CartTotal: Total: $3.00");
        Assert.Contains("Diet Cola | Joe Smith | $3.00", cart);
    }

    [Fact]
    public void Cart_quantity_and_removal_update_the_totals()
    {
        using var app = StartAtStore("Phone");
        QuickAdd(app, "Single Barcode Scan Product");
        QuickAdd(app, "Multi Barcode Scan Product 1");

        app.Send("select RightBarButtons 2");
        app.ShowUntil("CartTotal: Total: $7.50");
        app.Send("tap CartQuantityIncreaseButton");
        app.ShowUntil("CartTotal: Total: $11.25");
        // a delete (the swipe content's button) takes one off the quantity; at one it takes the line away
        app.Send("tap DeleteButton");
        app.ShowUntil("CartTotal: Total: $7.50");
        app.Send("tap DeleteButton");
        var shown = app.ShowUntil("CartTotal: Total: $3.75");
        Assert.DoesNotContain("Single Barcode Scan Product |", shown);
    }

    [Fact]
    public void Cash_short_of_the_amount_is_refused_then_the_change_shows_and_the_drawer_opens()
    {
        using var app = StartAtStore("Phone");
        QuickAdd(app, "Single Barcode Scan Product");
        app.Send("select RightBarButtons 2");
        app.ShowUntil("button CheckoutButton");
        app.Send("tap CheckoutButton");
        app.ShowUntil("Amount due: $3.75");
        app.Send("tap CashPaymentButton");
        app.ShowUntil("Pay $3.75");

        app.Send("type CashCustomAmount 2");
        app.ShowUntil("Pay $2.00");
        app.Send("tap CashPayButton");
        app.WaitFor("'CashPayButton' is disabled");
        app.Send("type CashCustomAmount 30");
        app.Send("tap CashPayButton");

        app.ShowUntil("$26.25 change out of $30.00");
        Assert.Contains("cash drawer opened", File.ReadAllText(Path.Combine(app.DataDirectory, "receipts", "cashDrawer.log")));

        // Done goes back to the cart, which lists nothing: the sold line left the ticket list and the page's copy
        app.Send("tap Done");
        app.ShowUntil("list   TicketListView:" + System.Environment.NewLine + "  label  CartSubTotal: Subtotal: $0.00");
    }
}
