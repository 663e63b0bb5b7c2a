namespace SELROZO.Anywhere.Tests.Jobs;

// The C2X/C3X reader stand-in through the host (Production against the back-end stand-in: the
// Demo environment always registers No Reader): the reader is scanned for and connected in Settings, which offers its
// update over the air; a swiped card is signed for on the signature pad, a dipped card with two applications asks
// which to use, and the update shows its progress on the OtaUpdate page.
public class C2XTests
{
    [Fact]
    public void A_card_swiped_on_the_C2X_reader_set_up_in_the_settings_is_signed_for()
    {
        using var backend = StandInProcess.Backend();
        using var app = SetUp(backend, "Later");
        app.Send("type SignatureFloorEntry 1.00");
        Save(app);
        Checkout(app);
        app.Send("swipe 4111111111111111");
        app.ShowUntil("Signature Required");
        app.Send("sign SignaturePad 10,10 60,40 120,10");
        app.Send("tap Confirm");
        app.ShowUntil("Payment Complete");
        backend.WaitFor("by visa, signed");
    }

    [Fact]
    public void A_chip_card_with_two_applications_dipped_on_the_C2X_reader_pays_with_the_one_chosen()
    {
        using var backend = StandInProcess.Backend();
        using var app = SetUp(backend, "Later");
        Save(app);
        Checkout(app);
        app.Send("dip 5555555555554444 CREDIT,DEBIT");
        app.ShowUntil("Please select your application");
        app.Send("select ApplicationsList DEBIT");
        app.Send("tap Confirm");
        app.ShowUntil("Payment Complete");
        app.Send("tap Print");

        Assert.Contains("APP Name: DEBIT", app.PrintedReceipt());
    }

    [Fact]
    public void The_update_offered_when_the_C2X_reader_connects_shows_its_progress_and_is_not_offered_again()
    {
        using var backend = StandInProcess.Backend();
        using var app = SetUp(backend, "Update");
        app.ShowUntil("Updating firmware to 1.1.5");
        app.ShowUntil(": Update Completed"); // after the page's 30 s wait for the reader to restart
        app.Send("tap Close");
        app.WaitFor("button SaveSettingsButton");
        app.Send("tap SaveSettingsButton");
        Assert.DoesNotContain("There is an update", app.WaitFor("If you need to change your settings"));
    }

    // Signs in as the clerk and, in the first-run Settings, scans for the C2X reader and connects it; answers the
    // update it offers.
    private static HostApp SetUp(StandInProcess backend, string update)
    {
        var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url, ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("clerk", "clerk123");
        app.Send("select CardReaderList C2X/C3X");
        app.Send("tap ConfigureButton");
        app.Send("tap Scan");
        app.Send("select DevicesList CHB3040012345");
        app.Send("tap Connect");
        app.WaitFor("Connected successfully to the device.");
        app.Send("answer OK");
        app.WaitFor("There is an update to your connected card reader.");
        app.Send($"answer {update}");
        return app;
    }

    // Saves the settings, which connects the reader again (and offers the update again).
    private static void Save(HostApp app)
    {
        app.WaitFor("button SaveSettingsButton");
        app.Send("tap SaveSettingsButton");
        app.WaitFor("There is an update to your connected card reader.");
        app.Send("answer Later");
        app.WaitFor("If you need to change your settings");
        app.Send("answer OK");
        app.ShowUntil("#3 Bottled Water");
    }

    private static void Checkout(HostApp app)
    {
        app.CheckOutFirstProduct();
        app.ShowUntil("Amount due: $3.25");
    }
}
