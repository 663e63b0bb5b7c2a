using Newtonsoft.Json.Linq;

namespace SELROZO.Anywhere.Tests.Jobs;

// J38 demo mode and J36 acknowledgements, as a user does them in the host on the demo endpoint (no server): login,
// terms and the first-run settings lead to the store; the flyout's Acknowledgement page lists the shipped data; the
// flyout's "Need Help?" box and app info (J37) show the support phone, version, user name and environment.
public class DemoTests
{
    private static HostApp StartAtSettings()
    {
        var app = HostApp.Start("Demo");
        app.SignInToSettings("demo", "test12");
        return app;
    }


    [Fact]
    public void Saving_the_first_run_settings_opens_the_store_tab()
    {
        using var app = StartAtSettings();

        app.SaveSettings();
        app.WaitFor("(Products ProductsPage)");
    }

    [Fact]
    public void The_acknowledgement_page_lists_the_shipped_acknowledgement_data()
    {
        var resource = typeof(SELROZO.Anywhere.ViewModels.AcknowledgementViewModel).Assembly
            .GetManifestResourceStream("SELROZO.Anywhere.ViewModels.AcknowledgementData.json");
        var shipped = JObject.Parse(new StreamReader(resource).ReadToEnd())["acknowledgement"];
        using var app = StartAtSettings();

        app.Send("tap Acknowledgement");
        var shown = app.ShowUntil("listviewAcknowledgement:" + System.Environment.NewLine + "      #1 ");

        Assert.NotEmpty(shipped);
        foreach (var entry in shipped)
        {
            Assert.Contains($"{entry["name"]} | {entry["version"]} | {entry["license"]}", shown);
        }

        app.Send("tap AcknowledgementLicense");
        app.WaitFor($"[Essentials] open {shipped.First()["license"]}");
    }

    [Fact]
    public void The_flyout_shows_support_contact_version_user_and_environment()
    {
        using var app = StartAtSettings();

        app.Send("show");
        var shown = app.WaitFor("flyout AppInfo:");
        Assert.Contains("flyout NeedHelp: Need Help? | (800) 555-0100", shown);
        Assert.Contains("flyout AppInfo: v.1.0.0 | Hello, oneclerk | Demo", shown);

        app.Send("tap (800) 555-0100");
        app.WaitFor("open tel: (800) 555-0100");
    }
}
