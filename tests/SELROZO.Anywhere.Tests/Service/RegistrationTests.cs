using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Tests.ViewModels;
using TinyIoC;
using TinyMessenger;

namespace SELROZO.Anywhere.Tests.Service;

// The app started as the host starts it (CheckoutApp); the environment is set back to Demo after each test.
[Collection("TinyIoCContainer.Current")]
public class RegistrationTests : IClassFixture<CheckoutApp>, IDisposable
{
    public RegistrationTests(CheckoutApp app)
    {
    }

    public void Dispose() => new Registration().SetEnvironment(ApplicationEnvironment.Demo, false);

    [Theory]
    [InlineData(ApplicationEnvironment.Demo, new[] { typeof(DemoModeEndpoint), typeof(OfflineEndpoint) })]
    [InlineData(ApplicationEnvironment.Offline, new[] { typeof(OfflineEndpoint) })]
    [InlineData(ApplicationEnvironment.Production, new[] { typeof(RemoteEndpoint), typeof(OfflineEndpoint) })]
    public void SetEnvironment_registers_the_endpoints_of_the_environment_and_announces_the_change(ApplicationEnvironment environment, Type[] expected)
    {
        var registration = new Registration();
        var hub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
        var announced = 0;
        var token = hub.Subscribe<EnvironmentChangedMessage>(_ => announced++);

        registration.SetEnvironment(environment, false);
        hub.Unsubscribe<EnvironmentChangedMessage>(token);

        Assert.Equal(expected, EndpointRegistrar.Instance.Endpoints.Select(e => e.GetType()));
        Assert.Equal(environment, TinyIoCContainer.Current.Resolve<IApplicationSettings>().Environment);
        Assert.Equal(1, announced);
    }

    // Offline a call that needs the server fails as a lost connection does (the app shows its own message for it),
    // and one the remote endpoint answers with an empty result when it fails gets that result.
    [Fact]
    public void Offline_server_calls_fail_as_a_lost_connection_or_with_the_remote_failure_result()
    {
        new Registration().SetEnvironment(ApplicationEnvironment.Offline, false);

        Assert.Throws<CommunicationFailureException>(() => TinyIoCContainer.Current.Resolve<IStoreService>().GetStores(""));
        Assert.Empty(TinyIoCContainer.Current.Resolve<IFeatureFlagService>().GetFeatureFlags());
    }
}
