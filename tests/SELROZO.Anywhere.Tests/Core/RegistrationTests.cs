/*
 * Exercises the IoC setup: RegistrationBuilder registers the assembly's Service attributes,
 * explicit registrations and CommonSetup, and IoCProvider resolves and constructs types. The two
 * assembly attributes tell Build what to find here: one type registered with an interface, one
 * without. NewBuilder gives each test a new container. A builder also registers its provider in
 * TinyIoCContainer.Current, so the class saves the provider that Current held at construction and
 * registers it again in Dispose.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Attributes;
using SELROZO.Anywhere.Core.Configuration;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Tests.Core;
using TinyIoC;
using TinyMessenger;

[assembly: Service(typeof(IRegisteredSingleton), typeof(RegisteredSingleton))]
[assembly: Service(typeof(RegisteredMultiInstance))]

namespace SELROZO.Anywhere.Tests.Core;

/// <summary>
/// These types have no members, so a test can only observe how each one is registered.
/// </summary>
public interface IRegisteredSingleton { }
public class RegisteredSingleton : IRegisteredSingleton { }
public class RegisteredMultiInstance { }

public interface IDependency { }
public class Dependency : IDependency { }

/// <summary>
/// The string parameter is not registered anywhere, so Construct has to fill it from its own
/// arguments.
/// </summary>
public class NeedsDependency
{
    public NeedsDependency(IDependency dependency, string name) { Dependency = dependency; Name = name; }
    public IDependency Dependency { get; }
    public string Name { get; }
}

/// <summary>
/// UsedFactory is true only when the Func constructor was chosen, which shows whether Construct
/// treated an unregistered Func&lt;IDependency&gt; as resolvable.
/// </summary>
public class LazyOrPlain
{
    public LazyOrPlain(Func<IDependency> factory) { UsedFactory = true; }
    public LazyOrPlain() { }
    public bool UsedFactory { get; }
}

/// <summary>
/// Counts BuildRegistration calls so a test can see how often Setup ran the platform's
/// registration.
/// </summary>
public class TestSetup : CommonSetup
{
    public TestSetup(IRegistrationBuilder builder) : base(builder) { }
    public int Builds { get; private set; }
    protected override void BuildRegistration(IRegistrationBuilder builder) => Builds++;
}

// RegistrationBuilder registers its IoCProvider in TinyIoCContainer.Current: tests that use Current share this collection,
// and the started app's provider (its services resolve through it) is put back after each test.
[Collection("TinyIoCContainer.Current")]
public class RegistrationTests : IDisposable
{
    /// <summary>
    /// Read once per test instance, before the test's builder replaces Current's provider. It is
    /// null when nothing was registered there.
    /// </summary>
    private readonly IIoCProvider _started = TinyIoCContainer.Current.TryResolve(out IIoCProvider provider) ? provider : null;

    public void Dispose()
    {
        // When no provider was started, Current keeps whatever the last test registered.
        if (_started != null)
        {
            TinyIoCContainer.Current.Register(_started);
        }
    }

    private static (RegistrationBuilder, IoCProvider) NewBuilder()
    {
        // A new TinyIoCContainer on each call keeps one test's registrations out of another's.
        var ioc = new IoCProvider(new TinyIoCContainer());
        return (new RegistrationBuilder(ioc), ioc);
    }

    [Fact]
    public void Build_registers_the_assembly_services_as_singleton_with_an_interface_and_multi_instance_without()
    {
        var (builder, ioc) = NewBuilder();
        builder.AddAssemblyForType<RegistrationTests>().Build();

        Assert.IsType<RegisteredSingleton>(ioc.Resolve<IRegisteredSingleton>());
        // The same instance from two resolves shows a singleton. Two different instances for the
        // class without an interface show a new instance per resolve.
        Assert.Same(ioc.Resolve<IRegisteredSingleton>(), ioc.Resolve<IRegisteredSingleton>());
        Assert.NotSame(ioc.Resolve<RegisteredMultiInstance>(), ioc.Resolve<RegisteredMultiInstance>());
    }

    [Fact]
    public void A_registered_type_and_the_given_arguments_fill_the_constructor()
    {
        var (builder, ioc) = NewBuilder();
        builder.Register<IDependency, Dependency>();

        // IDependency comes from the registration, and "till 3" fills the string parameter.
        var built = ioc.Construct<NeedsDependency>("till 3");

        Assert.IsType<Dependency>(built.Dependency);
        Assert.Equal("till 3", built.Name);
    }

    [Fact]
    public void Construct_does_not_count_an_unregistered_factory_argument_as_resolvable()
    {
        var (_, ioc) = NewBuilder();

        Assert.False(ioc.Construct<LazyOrPlain>().UsedFactory);
    }

    [Fact]
    public void Setup_makes_the_builder_hub_and_navigation_context_resolvable_and_a_second_setup_keeps_the_hub()
    {
        var (builder, ioc) = NewBuilder();
        var platform = new TestSetup(builder);
        platform.Setup();
        var hub = ioc.Resolve<ITinyMessengerHub>();

        // The second setup gets the builder back from the container, so both setups share one
        // container. Builds counts only the first instance. The real checks are that the builder
        // and the hub resolved afterwards are the same objects as before.
        new TestSetup(ioc.Resolve<IRegistrationBuilder>()).Setup();

        Assert.Equal(1, platform.Builds);
        Assert.Same(builder, ioc.Resolve<IRegistrationBuilder>());
        Assert.Same(hub, ioc.Resolve<ITinyMessengerHub>());
        Assert.NotNull(ioc.Resolve<INavigationContext>());
    }
}
