using System.Text.RegularExpressions;

namespace SELROZO.Anywhere.Tests.Jobs;

// Signing in and setting up against the back-end stand-in (stubs/Backend on a free port of 127.0.0.1, whose
// console shows the codes it "sends"), as a user does it in the host: MFA (J2), identity provider sign-in (J3),
// automatic login (J4), password reset and its lock-outs (J5), the environment choice (J8), the first-time settings (J10).
public class SetupTests
{
    /// <summary>
    /// Starts the app in the given environment with API_URL set, and with APP_DATA_DIRECTORY only
    /// when a directory is passed, then returns it once the login button shows.
    /// </summary>
    private static HostApp StartAtLogin(string apiUrl, string dataDirectory = null, string environment = "Production")
    {
        var variables = new Dictionary<string, string> { ["API_URL"] = apiUrl };
        if (dataDirectory != null)
        {
            variables["APP_DATA_DIRECTORY"] = dataDirectory;
        }

        var app = HostApp.Start(environment, variables);
        // The Parents alert is expected on a start with no data directory, or one without
        // MSBANxt.json; a directory from an earlier run in the same test has that file, so its
        // restart goes straight to the login button.
        if (dataDirectory == null || !File.Exists(Path.Combine(dataDirectory, "MSBANxt.json")))
        {
            app.WaitFor("alert: Parents");
            app.Send("answer Cancel");
        }

        app.WaitFor("button LoginButton");
        return app;
    }

    // The page loads its data after it shows: look again until the text is there; returns that screen.
    private static string ShowUntil(HostApp app, string text)
    {
        // With 250 ms between looks and at most 60 looks, the wait is at least 15 s; if the text
        // never shows, the last screen is returned and the caller's asserts decide.
        var shown = string.Empty;
        for (var i = 0; i < 60 && !shown.Contains(text); i++)
        {
            Thread.Sleep(250);
            app.Send("show");
            // Every look waits for the Save Settings button's line, so each screen read comes from
            // the settings page.
            shown = app.WaitFor("button SaveSettingsButton");
        }

        return shown;
    }

    [Fact]
    public void Mfa_sends_a_code_by_text_flags_a_wrong_one_and_a_remembered_device_is_not_asked_again()
    {
        using var backend = StandInProcess.Backend();
        // One directory for both app runs, so the device remembered in the first run is still
        // known in the second.
        var data = Directory.CreateTempSubdirectory("setup-mfa-").FullName;
        try
        {
            using (var app = StartAtLogin(backend.Url, data))
            {
                app.LogIn("mfauser", "mfa123");
                app.WaitFor("list   OptionsStack:");
                app.Send("select OptionsStack Text code to");
                var code = backend.Match(@"MFA code (\d{6}) for mfauser sent by text");

                // This types a code that surely differs from the real one: for 483920 it types
                // 000000, and for 000000 it types 111111.
                app.Send($"type CodeEntry {(code == "000000" ? "111111" : "000000")}");
                app.Send("tap VerifyButton");
                app.WaitFor("The code is not valid.");

                // The checkbox is ticked before the right code is sent, so the device is
                // remembered by this verification.
                app.Send("tap RememberDeviceCheckBox");
                app.Send($"type CodeEntry {code}");
                app.Send("tap VerifyButton");
                app.WaitFor("(DisclaimerModal DisclaimerModal)");
            }

            using (var app = StartAtLogin(backend.Url, data))
            {
                app.LogIn("mfauser", "mfa123");
                Assert.DoesNotContain("MFAModal", app.WaitFor("(DisclaimerModal DisclaimerModal)"));
            }
        }
        finally
        {
            // Recursive delete, so the directory goes even when the test fails inside the try.
            Directory.Delete(data, true);
        }
    }

    /// <summary>
    /// The first row's user goes straight to the provider's page; the second must first pick from
    /// the providers list, so its choice is not null.
    /// </summary>
    [Theory]
    [InlineData("ssouser", null, "idp1")]
    [InlineData("ssomulti", "County Schools Sign-In", "idp2")]
    public async Task A_user_of_an_identity_provider_signs_in_on_its_page_and_comes_back_logged_in(string user, string choice, string provider)
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtLogin(backend.Url);
        app.Send($"type UsernameText {user}");
        app.Send("tap LoginButton");
        if (choice != null)
        {
            app.WaitFor("list   IdpProvidersList:");
            app.Send($"select IdpProvidersList {choice}");
            app.Send("tap IdpSaveButton");
        }

        // the browser: the provider's page takes the user's password and sends it back to the app
        var page = Regex.Match(app.WaitFor("(back cancels)"), @"browser: sign in at (\S+)").Groups[1].Value;
        Assert.Contains($"/ver2/keyssomobilev2/{provider}?application=msbanywhere", page);
        // Redirects are not followed, so the provider's reply stays a redirect and its Location
        // header can be read.
        using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var signedIn = await browser.PostAsync(page, new FormUrlEncodedContent(new Dictionary<string, string> { ["username"] = user, ["password"] = "sso123" }));
        // The redirect target is given to the app as the browser's answer, which the test expects
        // to end in the disclaimer as a signed-in user.
        app.Send($"answer {signedIn.Headers.Location}");
        app.WaitFor("(DisclaimerModal DisclaimerModal)");
    }

    [Fact]
    public void Remember_me_logs_in_at_the_next_start_and_a_token_the_server_no_longer_knows_has_expired()
    {
        var data = Directory.CreateTempSubdirectory("setup-remember-").FullName;
        try
        {
            using (var backend = StandInProcess.Backend())
            {
                using (var app = StartAtLogin(backend.Url, data))
                {
                    app.Send("tap RememberMeCheckBox");
                    app.LogIn("clerk", "clerk123");
                    app.WaitFor("button AcceptOrCloseButton");
                    app.Send("tap AcceptOrCloseButton");
                    app.WaitFor("== page: Settings");
                }

                // Started directly and not through StartAtLogin, because a remembered login skips
                // both the alert and the login button.
                using var again = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = backend.Url, ["APP_DATA_DIRECTORY"] = data });
                again.WaitFor("Hello, clerk |");
            }

            using var restarted = StandInProcess.Backend();
            using (var expired = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = restarted.Url, ["APP_DATA_DIRECTORY"] = data }))
            {
                expired.WaitFor("Your token has expired. Please login again.");
            }

            // the refused token is forgotten: the next start asks for nothing and the clerk signs in by hand
            using var next = StartAtLogin(restarted.Url, data);
            // If the refused token had been kept, this start would try it again; the assert checks
            // that no authentication failure shows before the greeting.
            next.LogIn("clerk", "clerk123");
            Assert.DoesNotContain("Authentication Failed", next.WaitFor("Hello, clerk |"));
        }
        finally
        {
            Directory.Delete(data, true);
        }
    }

    [Fact]
    public void Reset_password_by_text_shows_the_user_name_and_the_new_password_logs_in()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtLogin(backend.Url);
        app.Send("tap ForgotUsernamePasswordButton");
        app.Send("tap TextCodeButton");
        app.Send("type ContactInfoEntry 5550100102");
        app.Send("tap NextButton");
        var pin = backend.Match(@"reset pin (\d{6}) for clerk sent by text");

        app.Send($"type ValidationCodeEntry {pin}");
        app.Send("tap NextButton");
        app.WaitFor("UsernameLabel: clerk");
        app.Send("tap ResetPasswordButton");
        app.Send("type NewPassword Fresh#2027x");
        app.Send("type ConfirmPassword Fresh#2027x");
        app.Send("tap PasswordResetSubmitButton");
        app.WaitFor("Password reset has been successful");
        app.Send("answer OK");
        app.WaitFor("button LoginButton");

        app.LogIn("clerk", "Fresh#2027x");
        app.WaitFor("(DisclaimerModal DisclaimerModal)");
    }

    [Fact]
    public void A_locked_user_is_told_so_and_three_wrong_reset_codes_lock_the_reset_out()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtLogin(backend.Url);
        app.LogIn("lockeduser", "locked123");
        app.WaitFor("temporarily locked out due to multiple failed login attempts");
        app.Send("answer OK");

        app.Send("tap ForgotUsernamePasswordButton");
        app.Send("tap EmailCodeButton");
        app.Send("type ContactInfoEntry locked@maplevalley.example");
        app.Send("tap NextButton");
        app.ShowUntil("validation code from the email we sent you");
        var pin = backend.Match(@"reset pin (\d{6}) for lockeduser");
        // The same wrong-code rule as in the MFA test: any six-digit pin gives a code that differs
        // from it.
        app.Send($"type ValidationCodeEntry {(pin == "000000" ? "111111" : "000000")}");
        // Attempts 1 and 2 each get the error and are dismissed; the third tap after the loop is
        // expected to bring the lock-out.
        for (var attempt = 1; attempt < 3; attempt++)
        {
            app.Send("tap NextButton");
            app.WaitFor("An error occurred with your validation code.");
            app.Send("answer OK");
        }

        app.Send("tap NextButton");
        app.WaitFor("temporarily locked out due to multiple failed attempts");
    }

    [Fact]
    public void Choosing_demo_in_the_qa_options_swaps_the_endpoints_and_the_flyout_shows_it()
    {
        // nothing listens on the production URL: only the demo endpoint can log in
        using var app = StartAtLogin($"http://127.0.0.1:{StandInProcess.FreePort()}/");
        // The port comes from FreePort, whose listener is already stopped, so a Production login
        // has nothing to reach and only the switch to Demo lets the login below go through.
        app.Send("tap QAOptionsButton");
        app.WaitFor("list   QAEnvironmentList:");
        app.Send("select QAEnvironmentList Demo");
        app.Send("tap QAEnvironmentSave");
        app.WaitFor("button LoginButton");

        app.LogIn("demo", "test12");
        app.WaitFor("button AcceptOrCloseButton");
        app.Send("tap AcceptOrCloseButton");
        Assert.Matches(@"flyout AppInfo: .* \| Demo\r?\n", app.WaitFor("== page: Settings"));
    }

    [Fact]
    public void First_time_settings_are_saved_for_the_user_and_applied_at_the_next_login()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAtLogin(backend.Url);
        app.LogIn("clerk", "clerk123");
        app.WaitFor("button AcceptOrCloseButton");
        app.Send("tap AcceptOrCloseButton");
        // The list must show Store as its first entry before the choices below are made, since the
        // page fills in after it shows.
        ShowUntil(app, "PreferredHomePage:" + System.Environment.NewLine + "      #1 Store");

        app.Send("select EnabledMenuItems Invoices");
        app.Send("select PreferredHomePage Invoices");
        app.Send("tap EnableAutoPrintingSwitch");
        app.Send("select ReceiptsToAutoPrint 2");
        app.Send("tap RecordLocationSwitch");
        app.Send("select SalesTagOptions School Number");
        app.Send("type locationPicker Oak");
        app.Send("select locationPicker Oak Middle School");
        app.Send("tap SaveLocationButton");
        // Saving with Invoices as home page leads straight to the invoices page, which the wait
        // checks.
        app.SaveSettings();
        app.WaitFor("(InvoiceMain InvoicesPage)");

        app.Send("tap Log Out");
        app.WaitFor("Are you sure you want to log out?");
        app.Send("answer Yes");
        app.WaitFor("button LoginButton");
        app.LogIn("clerk", "clerk123");
        // The second login lands on Invoices, showing the preferred home page was kept for clerk.
        app.WaitFor("(InvoiceMain InvoicesPage)");

        app.Send("tap Settings");
        // Waits for the last list the checks need, so the switches and the home page list are on
        // the same screen read.
        var shown = ShowUntil(app, "list   SalesTagOptions:");
        Assert.Contains("switch EnableAutoPrintingSwitch: on", shown);
        Assert.Contains("switch RecordLocationSwitch: on", shown);
        Assert.Contains("PreferredHomePage:" + System.Environment.NewLine + "      #1 Store" + System.Environment.NewLine + "      #2 Invoices", shown);
    }
}
