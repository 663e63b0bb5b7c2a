/*
 * Access tests that drive the host on the Demo environment through text commands: tap, type,
 * answer, show and back. Each one waits for lines in the host's output. Each test starts its own
 * host and disposes it with using. The helpers bring the app to the login page or past it to the
 * terms page, and the tests continue from there.
 */
namespace SELROZO.Anywhere.Tests.Jobs;

// Access and session jobs (J1 empty fields, J6 terms and disclaimers, J7 log out, J8 environment, J9 parents' notice)
// on the demo endpoint, as a user does them in the host.
public class AccessTests
{
    /// <summary>
    /// The host opens with the parents' notice; answering Cancel dismisses it without opening a
    /// store link, which the notice test at the end checks with OK instead.
    /// </summary>
    private static HostApp StartAtLogin()
    {
        var app = HostApp.Start("Demo");
        app.WaitFor("alert: Parents");
        app.Send("answer Cancel");
        // A visible LoginButton is taken as the sign that the login page is ready for input.
        app.WaitFor("button LoginButton");
        return app;
    }

    private static void LogIn(HostApp app)
    {
        app.LogIn("demo", "test12");
        // After a login, the terms page appears, and its DeclineButton marks it.
        app.WaitFor("button DeclineButton");
    }

    // Shows the screen again until it holds the text (the login page is busy while the command runs); returns the last.
    private static string ShowWhen(HostApp app, string text)
    {
        // Thirty seconds is the limit; after that, the last screen is returned even without the
        // text, so the caller's assertion fails instead of the loop running on forever.
        var until = DateTime.UtcNow.AddSeconds(30);
        while (true)
        {
            app.Send("show");
            app.WaitFor("== page");
            // The half-second pause lets the page dump arrive before WaitFor with an empty text
            // collects it.
            Thread.Sleep(500);
            var shown = app.WaitFor(string.Empty);
            if (shown.Contains(text) || DateTime.UtcNow > until)
            {
                return shown;
            }
        }
    }

    [Fact]
    public void An_empty_password_neither_logs_in_nor_opens_a_dialog()
    {
        using var app = StartAtLogin();

        app.Send("type UsernameText demo");
        app.Send("tap LoginButton");
        var shown = ShowWhen(app, "button LoginButton");
        Assert.Contains("button LoginButton", shown);
        // Neither an alert nor the disclaimer is shown, so the empty password was stopped on the
        // login page itself.
        Assert.DoesNotContain("alert:", shown);
        Assert.DoesNotContain("DisclaimerModal", shown);

        // Only the password is typed now; the username entered earlier is still in place, since
        // reaching the terms page proves the login went through.
        app.Send("type PasswordText test12");
        app.Send("tap LoginButton");
        app.WaitFor("button DeclineButton");
    }

    [Fact]
    public void Declining_the_terms_logs_out_to_login_and_asks_again_at_the_next_login()
    {
        using var app = StartAtLogin();
        LogIn(app);

        // Declining the terms logs the user out; the second LogIn waits for DeclineButton again,
        // which shows the terms are asked for anew.
        app.Send("tap DeclineButton");
        app.WaitFor("button LoginButton");

        LogIn(app);
    }

    [Fact]
    public void The_flyout_opens_privacy_and_terms_with_their_texts()
    {
        using var app = StartAtLogin();
        LogIn(app);
        // Accepting the terms opens the first-run Settings page, from which the flyout items are
        // tapped by their titles.
        app.Send("tap AcceptOrCloseButton");
        app.WaitFor("== page: Settings");

        app.Send("tap Privacy");
        app.WaitFor("DisclaimerMainText: Privacy Statement");
        app.Send("tap AcceptOrCloseButton");
        app.WaitFor("== page: Settings");

        app.Send("tap Terms & Conditions");
        app.WaitFor("DisclaimerMainText: Terms and Conditions");
    }

    [Fact]
    public void Log_out_from_the_flyout_asks_then_goes_back_to_login()
    {
        using var app = StartAtLogin();
        LogIn(app);
        app.Send("tap AcceptOrCloseButton");
        app.WaitFor("== page: Settings");

        app.Send("tap Log Out");
        app.WaitFor("Are you sure you want to log out?");
        app.Send("answer Yes");
        app.WaitFor("button LoginButton");
    }

    [Fact]
    public void The_parents_notice_opens_the_parent_app_store_and_the_portal_link_opens_the_portal()
    {
        // The host is started here without StartAtLogin because this test answers the parents'
        // notice with OK instead of Cancel.
        using var app = HostApp.Start("Demo");
        app.WaitFor("alert: Parents");

        app.Send("answer OK");
        app.WaitFor("open market://details?id=com.calnoren.selrozo");

        app.Send("tap WebLinkSentralButton");
        app.WaitFor("open https://www.parentportal.example/");
    }

    [Fact]
    public void Back_on_the_first_settings_returns_to_the_terms()
    {
        using var app = StartAtLogin();
        LogIn(app);
        app.Send("tap AcceptOrCloseButton");
        app.WaitFor("== page: Settings");

        // Back from the first Settings page must land on the terms page; the assertion also rules
        // out a KeyNotFoundException in what is shown.
        app.Send("back");
        var shown = app.WaitFor("button DeclineButton");
        Assert.DoesNotContain("KeyNotFoundException", shown);
    }

    [Fact]
    public void QA_options_list_the_environments_and_close_back_to_login()
    {
        using var app = StartAtLogin();

        app.Send("tap QAOptionsButton");
        var shown = app.WaitFor("button QAEnvironmentSave");
        // The environment list is numbered, with Demo first, and it also lists Production.
        Assert.Contains("#1 Demo", shown);
        Assert.Contains("Production", shown);

        app.Send("tap QAEnvironmentClose");
        app.WaitFor("button LoginButton");
    }
}
