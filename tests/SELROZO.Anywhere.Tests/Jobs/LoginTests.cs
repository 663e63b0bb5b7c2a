namespace SELROZO.Anywhere.Tests.Jobs;

// J1, login with user name and password on the demo endpoint (password test12), as a user does it in the host: on a
// first run the parents' notice comes first, a login goes on to the terms and then to Settings, a wrong password
// gets the app's own error and stays on the login page.
public class LoginTests
{
    [Fact]
    public void Login_with_the_demo_password_goes_on_to_the_terms_then_settings()
    {
        using var app = HostApp.Start("Demo");
        app.LogIn("demo", "test12", "Cancel");
        app.WaitFor("(DisclaimerModal DisclaimerModal)");

        app.Send("tap AcceptOrCloseButton");
        app.WaitFor("== page: Settings");
    }

    [Fact]
    public void Login_with_a_wrong_password_shows_the_apps_error()
    {
        using var app = HostApp.Start("Demo");
        app.LogIn("demo", "wrong", "Cancel");

        var shown = app.WaitFor("Invalid username or password.");
        Assert.DoesNotContain("DisclaimerModal", shown);
    }
}
