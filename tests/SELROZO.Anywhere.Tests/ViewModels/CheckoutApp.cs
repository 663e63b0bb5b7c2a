using System.Reflection;
using CALNOREN.Card.Reader.Core.Interfaces;
using Dravilio.Logging.Common;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Configuration;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Service.Services;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using TinyIoC;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Tests.ViewModels;

// The app started headless as the host starts it: the platform's services (here answering with defaults), the
// platform setup on CommonSetup with the service assembly, Registration.Init in the Demo environment of the shipped
// settings, and the IMediator registration of AppShell. Without a Forms platform, the calling thread is the main thread.
public sealed class CheckoutApp
{
    public CheckoutApp()
    {
        try
        {
            _ = Device.PlatformServices;
        }
        catch (InvalidOperationException)
        {
            Device.PlatformServices = new InlinePlatformServices();
        }

        var container = TinyIoCContainer.Current;
        if (!container.CanResolve<IApplicationSettings>(ResolveOptions.FailUnregisteredOnly))
        {
            string Asset(string name) => Path.Combine(AppContext.BaseDirectory, "Assets", name);
            using var appSettings = File.OpenRead(Asset("appSettings.json"));
            using var endpoints = File.OpenRead(Asset("endpoints.json"));
            using var payInPerson = File.OpenRead(Asset("payInPerson.json"));
            container.Register<IApplicationSettings>(ApplicationSettings.ReadSettings(appSettings, endpoints, payInPerson));
        }

        Platform<IPersist>();
        Platform<IPlatformInfo>();
        Platform<IDialogService>();
        Platform<IDeviceOrientation>();
        Platform<IScannerService>();
        Platform<IEventTracker>();

        // Other tests of this process may have started the app already (Registration keeps the first settings it
        // resolves): then only the environment is set back to Demo.
        if (!container.CanResolve<IAppSession>(ResolveOptions.FailUnregisteredOnly))
        {
            new PlatformSetup(new RegistrationBuilder(new IoCProvider(container))).Setup();
            new Registration().Init();
        }

        new Registration().SetEnvironment(ApplicationEnvironment.Demo, false);

        container.Register<IMediator>((c, _) =>
        {
            c.TryResolve(out IReaderProvider readerProvider);
            readerProvider ??= new NoReader();
            return new Mediator(readerProvider, c.Resolve<IAppSession>(), c.Resolve<IApplicationSettings>());
        });

        Session = container.Resolve<IAppSession>();
        Session.UserSettings = new UserSettings { EnableReceipt = true };
        Cart = container.Resolve<ITicketList<TicketListItem>>();
    }

    public IAppSession Session { get; }

    public ITicketList<TicketListItem> Cart { get; }

    // A cart of the given products (key, quantity, unit price), checked out as the cart page does it.
    public async Task<ProcessCheckoutViewModel> Checkout(params (string key, int quantity, decimal price)[] products)
    {
        Cart.ClearItems();
        foreach (var (key, quantity, price) in products)
        {
            Cart.Add(new ProductTicketListItem(Session) { Product = new Product { ProductKey = key, Name = key }, Quantity = quantity, Price = price });
        }

        ParameterHelper.Instance.SetParameter("CartType", CartType.Basket);
        var vm = TinyIoCContainer.Current.Resolve<ProcessCheckoutViewModel>();
        await Until(() => vm.Mediator.Step == (int)Step.PaymentMethods);
        return vm;
    }

    private static void Platform<T>() where T : class
    {
        if (!TinyIoCContainer.Current.CanResolve<T>(ResolveOptions.FailUnregisteredOnly))
        {
            TinyIoCContainer.Current.Register(Defaults<T>.Create());
        }
    }

    // As patient as the job tests' HostApp: the Demo server sleeps a second per call, longer while the job tests load the machine.
    public static async Task Until(Func<bool> condition)
    {
        for (var i = 0; i < 1200 && !condition(); i++)
        {
            await Task.Delay(50);
        }

        Assert.True(condition(), "the checkout did not reach the expected state");
    }

    private sealed class PlatformSetup : CommonSetup
    {
        public PlatformSetup(IRegistrationBuilder builder) : base(builder) { }

        protected override void BuildRegistration(IRegistrationBuilder builder) => builder
            .AddAssemblyForType<BasketService>()
            .ConfigureLogging(c => { c.LogLevel = YuleLogLevel.All; c.ShowFullTypeName = true; });
    }
}

// A platform service that answers every call with its type's default (a completed task for a task).
public class Defaults<T> : DispatchProxy where T : class
{
    public static T Create() => DispatchProxy.Create<T, Defaults<T>>();

    protected override object Invoke(MethodInfo method, object[] args)
    {
        var type = method.ReturnType;
        if (type == typeof(Task))
        {
            return Task.CompletedTask;
        }

        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var result = type.GenericTypeArguments[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(result)
                .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
        }

        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}

// Xamarin.Forms' platform services with the calling thread as the main thread.
public class InlinePlatformServices : IPlatformServices
{
    public bool IsInvokeRequired => false;
    public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
    public string RuntimePlatform => "Test";
    public void BeginInvokeOnMainThread(Action action) => action();
    public Ticker CreateTicker() => null;
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    public string GetHash(string input) => input;
    public string GetMD5Hash(string input) => input;
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
    public Color GetNamedColor(string name) => Color.Default;
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(Stream.Null);
    public IIsolatedStorageFile GetUserStoreForApplication() => null;
    public void OpenUriAction(Uri uri) { }
    public void StartTimer(TimeSpan interval, Func<bool> callback) { }
    public void QuitApplication() { }
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
}
