using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Configuration;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Services;
using TinyIoC;
using TinyMessenger;

namespace SELROZO.Anywhere.Tests.Service;

// Started as the host starts the app: a platform setup that adds the service assembly and registers the shipped
// settings, a persister and the platform info, then Registration.Init.
[Collection("TinyIoCContainer.Current")]
public class RegistrationTests : IDisposable
{
    private class FakePlatformInfo : IPlatformInfo
    {
        public string GetAppVersion() => "1.0";
        public string GetDeviceManufacturer() => "test";
        public string GetDeviceModel() => "test";
        public string GetOperatingSystem() => "linux";
        public string GetOperatingSystemVersion() => "1";
        public string GetDeviceDescription() => "test device";
        public string GetParentAppStoreURI() => null;
    }

    private class FakePersist : IPersist
    {
        private readonly Dictionary<string, object> _values = new();
        public string GetDeviceUniqueIdentifier() => "device-1";
        public string GetValue(string key) => _values.TryGetValue(key, out var v) ? v as string : null;
        public T GetValue<T>(string key) where T : class => _values.TryGetValue(key, out var v) ? v as T : null;
        public bool GetBooleanValue(string key) => _values.TryGetValue(key, out var v) && v is true;
        public void SetValue(string key, string value) => _values[key] = value;
        public void SetValue<T>(string key, T obj) where T : class => _values[key] = obj;
        public void SetBooleanValue(string key, bool value) => _values[key] = value;
    }

    private class TestPlatformSetup : CommonSetup
    {
        public TestPlatformSetup() : base(new RegistrationBuilder(new IoCProvider(TinyIoCContainer.Current))) { }

        protected override void BuildRegistration(IRegistrationBuilder builder)
        {
            string Asset(string name) => Path.Combine(AppContext.BaseDirectory, "Assets", name);
            using var appSettings = File.OpenRead(Asset("appSettings.json"));
            using var endpoints = File.OpenRead(Asset("endpoints.json"));
            using var payInPerson = File.OpenRead(Asset("payInPerson.json"));

            builder.AddAssemblyForType<BasketService>()
                .ConfigureLogging(_ => { })
                .Register<IPersist>(new FakePersist())
                .Register<IPlatformInfo>(new FakePlatformInfo())
                .Register(ApplicationSettings.ReadSettings(appSettings, endpoints, payInPerson));
        }
    }

    // Registration keeps the first settings it resolves (and the view models the first cart and session), so the app
    // is started once in the process: here, unless another test class started it already.
    private static readonly Lazy<Registration> Started = new(() =>
    {
        var registration = new Registration();
        if (!TinyIoCContainer.Current.CanResolve<IAppSession>(ResolveOptions.FailUnregisteredOnly))
        {
            new TestPlatformSetup().Setup();
            registration.Init();
        }

        return registration;
    });

    // The environment the other tests of the process work in is set back after each test.
    private readonly ApplicationEnvironment _environment;

    public RegistrationTests()
    {
        _ = Started.Value;
        _environment = TinyIoCContainer.Current.Resolve<IApplicationSettings>().Environment;
    }

    public void Dispose() => Started.Value.SetEnvironment(_environment, false);

    [Theory]
    [InlineData(ApplicationEnvironment.Demo, new[] { typeof(DemoModeEndpoint), typeof(OfflineEndpoint) })]
    [InlineData(ApplicationEnvironment.Offline, new[] { typeof(OfflineEndpoint) })]
    [InlineData(ApplicationEnvironment.Production, new[] { typeof(RemoteEndpoint), typeof(OfflineEndpoint) })]
    public void SetEnvironment_registers_the_endpoints_of_the_environment_and_announces_the_change(ApplicationEnvironment environment, Type[] expected)
    {
        var registration = Started.Value;
        var hub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
        var announced = 0;
        var token = hub.Subscribe<EnvironmentChangedMessage>(_ => announced++);

        registration.SetEnvironment(environment, false);
        hub.Unsubscribe<EnvironmentChangedMessage>(token);

        Assert.Equal(expected, EndpointRegistrar.Instance.Endpoints.Select(e => e.GetType()));
        Assert.Equal(environment, TinyIoCContainer.Current.Resolve<IApplicationSettings>().Environment);
        Assert.Equal(1, announced);
    }

    // The demo credentials: any user name with the demo password; "da" is a client admin.
    [Theory]
    [InlineData("test12", LoginStatus.Success)]
    [InlineData("wrong", LoginStatus.InvalidLogin)]
    public void The_registered_authentication_service_logs_in_to_demo_mode_only_with_the_demo_password(string password, LoginStatus expected)
    {
        Started.Value.SetEnvironment(ApplicationEnvironment.Demo, false);

        var login = TinyIoCContainer.Current.Resolve<IAuthenticationService>().Login("da", password);

        Assert.Equal(expected, login.LoginStatus);
        Assert.Equal(expected == LoginStatus.Success, !string.IsNullOrEmpty(login.Token));
    }

    // Offline a call that needs the server fails as a lost connection does (the app shows its own message for it),
    // and one the remote endpoint answers with an empty result when it fails gets that result.
    [Fact]
    public void Offline_server_calls_fail_as_a_lost_connection_or_with_the_remote_failure_result()
    {
        Started.Value.SetEnvironment(ApplicationEnvironment.Offline, false);

        Assert.Throws<CommunicationFailureException>(() => TinyIoCContainer.Current.Resolve<IStoreService>().GetStores(""));
        Assert.Empty(TinyIoCContainer.Current.Resolve<IFeatureFlagService>().GetFeatureFlags());
    }
}
