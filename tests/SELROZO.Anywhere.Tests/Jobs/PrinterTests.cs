namespace SELROZO.Anywhere.Tests.Jobs;

// The receipt printer set up in Settings (J12) as a user does it in the host: the printer type and
// auto-printing are saved for the user, read back at the next sign-in, and a sale then prints its receipt (the host's
// printer stand-in writes receipts/*.txt) without Print being tapped.
public class PrinterTests
{
    [Fact]
    public void The_printer_set_up_in_the_settings_is_read_back_after_sign_in_and_prints_a_sale_by_itself()
    {
        using var app = HostApp.Start("Demo", new Dictionary<string, string> { ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("demo", "test12");
        app.Send("select PrinterTypePicker mPop");
        app.Send("tap EnableAutoPrintingSwitch");
        app.Send("select ReceiptsToAutoPrint 1");
        app.SaveSettings();
        app.ShowUntil("button LoadMoreButton");
        app.Send("tap Log Out");
        app.WaitFor("Are you sure you want to log out?");
        app.Send("answer Yes");
        app.LogIn("demo", "test12");
        app.ShowUntil("button LoadMoreButton");

        app.Send("tap Settings");
        var settings = app.ShowUntil("picker PrinterTypePicker: mPop");
        Assert.Contains("switch EnableAutoPrintingSwitch: on", settings);
        app.Send("tap CloseSettingsButton");
        app.ShowUntil("button LoadMoreButton");
        app.Send("select RightBarButtons 1");
        app.Send("type searchBar Single Barcode Scan Product");
        app.ShowUntil("#1 Single Barcode Scan Product |");
        app.Send("select ProductsList Single Barcode Scan Product");
        app.WaitFor("Successfully Added Single Barcode Scan Product To Cart.");
        app.Send("select RightBarButtons 2");
        app.ShowUntil("button CheckoutButton");
        app.Send("tap CheckoutButton");
        app.ShowUntil("Amount due: $3.75");
        app.Send("tap CashPaymentButton");
        app.ShowUntil("Pay $3.75");
        app.Send("type CashCustomAmount 5");
        app.Send("tap CashPayButton");
        app.ShowUntil("$1.25 change out of $5.00");

        Assert.Contains("Cash Tendered: $5.00", app.PrintedReceipt());
    }
}
