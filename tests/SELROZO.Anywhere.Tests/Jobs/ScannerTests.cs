namespace SELROZO.Anywhere.Tests.Jobs;

// The Socket Mobile scanner set-up from Settings with the host's scanner stand-in (Bluetooth
// status, the paired scanners listed, the scanner registered, then forgotten), and a barcode from that scanner in the
// store: its product opens, or the app says that none matches; the same by the camera's scanner view.
public class ScannerTests
{
    private static HostApp StartAtSettings(string environment, string user, string password, IDictionary<string, string> variables = null)
    {
        var app = HostApp.Start(environment, variables);
        app.SignInToSettings(user, password);
        app.ShowUntil("switch ScannerSwitch: off");
        return app;
    }

    // Settings' scanner switch opens the set-up: step 1 the pairing barcode, step 2 Bluetooth, step 3 the scanner found.
    private static void SetUpScanner(HostApp app)
    {
        app.Send("tap ScannerSwitch");
        app.ShowUntil("Scan the barcode to enable Application Mode");
        app.Send("tap StepForwardButton");
        app.ShowUntil("Turn On the Bluetooth from Settings");
        app.Send("tap StepForwardButton");
        app.ShowUntil("Scanner Initialized Successfully");
        app.Send("tap Close");
        app.ShowUntil("switch ScannerSwitch: on");
    }

    [Fact]
    public void The_scanner_set_up_registers_the_paired_scanner_and_the_switch_forgets_it()
    {
        using var app = StartAtSettings("Demo", "demo", "test12");
        SetUpScanner(app);

        app.Send("tap ScannerSwitch");
        app.WaitFor("Are you sure you want to unregister the scanner?");
        app.Send("answer OK");
        app.ShowUntil("switch ScannerSwitch: off");
    }

    [Fact]
    public void A_scanned_barcode_opens_its_product_and_an_unknown_one_is_refused()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtSettings("Production", "clerk", "clerk123", new Dictionary<string, string> { ["API_URL"] = backend.Url });
        SetUpScanner(app);
        app.SaveSettings();
        app.ShowUntil("button LoadMoreButton");

        app.Send("scan 999000999");
        app.WaitFor("Could not find product with barcode 999000999.");
        app.Send("answer OK");
        // the Large fries' barcode: the product has two options, so it opens on the scanned one
        app.Send("scan 012345000035");
        app.ShowUntil("label  ProductName: Fries");
        app.ShowUntil("picker StockOptionPicker: Large ($3.50)");
    }

    [Fact]
    public void The_camera_scanner_view_reads_a_barcode_and_opens_its_product()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtSettings("Production", "clerk", "clerk123", new Dictionary<string, string> { ["API_URL"] = backend.Url });
        app.SaveSettings();
        app.ShowUntil("button LoadMoreButton");

        app.Send("tap CameraScanButton");
        app.ShowUntil("button CameraScannerCloseButton");
        app.Send("scan 012345000035");
        app.ShowUntil("picker StockOptionPicker: Large ($3.50)");
    }
}
