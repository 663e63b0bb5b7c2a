/*
 * Loads the three shipped settings files through ApplicationSettings.ReadSettings, then checks
 * that setting Environment changes which endpoint entry ApiSettings returns.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Tests.Common;

// Reads the settings files shipped in 009_SELROZOAnywhere/src/Droid/Assets (copied to Assets/ in the test output).
public class ApplicationSettingsTests
{
    /// <summary>
    /// The files are opened under the test output's base directory, so they must be copied there.
    /// The streams are disposed as soon as ReadSettings returns, so it has to read them completely
    /// before returning.
    /// </summary>
    private static IApplicationSettings ReadShipped()
    {
        string Asset(string name) => Path.Combine(AppContext.BaseDirectory, "Assets", name);
        using var appSettings = File.OpenRead(Asset("appSettings.json"));
        using var endpoints = File.OpenRead(Asset("endpoints.json"));
        using var payInPerson = File.OpenRead(Asset("payInPerson.json"));
        return ApplicationSettings.ReadSettings(appSettings, endpoints, payInPerson);
    }

    [Fact]
    public void Changing_the_environment_picks_its_endpoints_and_an_environment_without_an_entry_has_none()
    {
        var settings = ReadShipped();

        settings.Environment = ApplicationEnvironment.Production;
        Assert.Equal("local-production", settings.ApiSettings.ApiKey);

        // Beta has no endpoint entry, so ApiSettings becomes null rather than keeping Production's
        // values.
        settings.Environment = ApplicationEnvironment.Beta;
        Assert.Null(settings.ApiSettings);
    }
}
