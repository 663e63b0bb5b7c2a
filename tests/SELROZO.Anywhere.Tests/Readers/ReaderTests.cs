using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.C2X;
using CALNOREN.Card.Reader.Devices.PAX;
using CALNOREN.Card.Reader.Devices.Quest;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Tests.Devices;
using SELROZO.Anywhere.Tests.ViewModels;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using TinyIoC;
using PaymentMethod = SELROZO.Anywhere.ViewModels.Models.Checkout.PaymentMethod;

namespace SELROZO.Anywhere.Tests.Readers;

// Issue 9, card readers through the checkout's handlers (Demo endpoint): a card payment of 3.50 is taken by the
// reader the app registers, the PAX EMV terminal stand-in or the Quest API stand-in (each in its own process, the card
// or a decline typed at its console once the checkout waits) or the C2X reader stand-in; an approval ends at the
// receipt, a decline at the error step that leads back to the payment methods. Each test puts back what it changes in
// the process's shared state: the reader registrations, the settings, the reader's callbacks, the checkout's wiring to
// the reader (the checkout tests and the Quest client tests share them).
[Collection("TinyIoCContainer.Current")]
public class ReaderTests : IClassFixture<CheckoutApp>, IDisposable
{
    private readonly CheckoutApp _app;
    private readonly IApplicationSettings _settings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
    private readonly (bool EmvAllowed, ApplicationCountry Country) _settingsBefore;
    private readonly (IReaderProvider Reader, ISwipeProvider Swipe, IEmvProvider Emv) _registeredBefore =
        (Registered<IReaderProvider>(), Registered<ISwipeProvider>(), Registered<IEmvProvider>());
    private readonly (Action<SwipeData> OnSwipe, Action<ReaderError> OnReaderError) _questBefore =
        (QuestReaderProvider.Instance.OnSwipe, QuestReaderProvider.Instance.OnReaderError);
    private Process _standIn;
    private ProcessCheckoutViewModel _vm;

    public ReaderTests(CheckoutApp app)
    {
        _app = app;
        _settingsBefore = (_settings.EmvAllowed, _settings.Country);
    }

    public void Dispose()
    {
        _vm?.Mediator.UnWire();
        var none = new NoReader();
        TinyIoCContainer.Current.Register(_registeredBefore.Reader ?? none);
        TinyIoCContainer.Current.Register(_registeredBefore.Swipe ?? none);
        TinyIoCContainer.Current.Register(_registeredBefore.Emv);
        (_settings.EmvAllowed, _settings.Country) = _settingsBefore;
        (QuestReaderProvider.Instance.OnSwipe, QuestReaderProvider.Instance.OnReaderError) = _questBefore;
        if (_standIn != null)
        {
            _standIn.Kill();
            _standIn.WaitForExit();
            _standIn.Dispose();
        }
    }

    private static T Registered<T>() where T : class => TinyIoCContainer.Current.TryResolve(out T registered) ? registered : null;

    private static T Handler<T>(ProcessCheckoutViewModel vm) => vm.Mediator.Handlers.OfType<T>().Single();

    // Registers the reader as a card reader surrogate's factory does, checks the cart out and pays by card.
    private async Task PayByCard(IReaderProvider reader)
    {
        TinyIoCContainer.Current.Register(reader);
        TinyIoCContainer.Current.Register((ISwipeProvider)reader);
        TinyIoCContainer.Current.Register(reader as IEmvProvider);
        _vm = await _app.Checkout(("CARD", 1, 3.50m));
        await CheckoutApp.Until(() => _vm.Mediator.State.CurrentStep == (int)Step.PaymentMethods);
        Handler<IPaymentMethodHandler>(_vm).PaymentSelectionCommand.Execute(PaymentMethod.Credit);
    }

    private async Task EndsAt(int step, string declined)
    {
        await CheckoutApp.Until(() => _vm.Mediator.State.CurrentStep == step);
        if (step == (int)Step.Receipt)
        {
            Assert.Equal("1111", _vm.Mediator.State.PaymentResults.Single().Value.Info.CreditCardData.PanLastFour);
            await CheckoutApp.Until(() => !_app.Cart.Any());
            return;
        }

        Assert.Equal(declined, _vm.Mediator.State.Error.Message);
        Handler<ErrorHandler>(_vm).NextCommand.Execute(null);
        await CheckoutApp.Until(() => _vm.Mediator.Step == (int)Step.PaymentMethods);
    }

    // Starts a stand-in (its dll beside the tests) and waits until it listens.
    private void StartStandIn(string dll, string options)
    {
        _standIn = Process.Start(new ProcessStartInfo(System.Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
            $"\"{Path.Combine(AppContext.BaseDirectory, dll)}\" {options}") { RedirectStandardInput = true, RedirectStandardOutput = true });
        string line;
        while ((line = _standIn.StandardOutput.ReadLine()) != null && !line.Contains("listening"))
        {
        }

        Assert.NotNull(line);
        var output = _standIn.StandardOutput;
        _ = Task.Run(() => output.ReadToEnd());
    }

    // The terminal's sale starts with the payment methods (a reader step): the card is presented while it waits.
    [Theory]
    [InlineData("4111111111111111", (int)Step.Receipt)]
    [InlineData("decline", (int)Step.Error)]
    public async Task A_PAX_terminal_sale_approves_to_the_receipt_or_declines_to_the_error_and_back_to_the_payment_methods(string answer, int step)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        StartStandIn("PaxTerminal.dll", $"--port {port}");
        var reader = new PAXReaderProvider();
        reader.RegisterSocketHandler<TcpSocketClient>();
        Assert.True(await reader.Connect("127.0.0.1", port));

        await PayByCard(reader);
        _standIn.StandardInput.WriteLine(answer);

        await EndsAt(step, "DECLINE");
    }

    // In Australia the card is paid at the Quest terminal (PaymentMethodHandlerAu, QuestPaymentHandler).
    [Theory]
    [InlineData("4111111111111111", (int)Step.Receipt)]
    [InlineData("decline", (int)Step.Error)]
    public async Task A_Quest_terminal_transaction_approves_to_the_receipt_or_declines_to_the_error_and_back_to_the_payment_methods(string answer, int step)
    {
        StartStandIn("QuestApi.dll", $"--port {new Uri(QuestAddress.BaseUrl).Port}");
        _settings.Country = ApplicationCountry.Australia;
        var reader = QuestReaderProvider.Instance;
        (reader.OnSwipe, reader.OnReaderError) = (null, null);
        reader.Init(QuestAddress.BaseUrl, QuestAddress.ApiKey, QuestAddress.TerminalId);

        await PayByCard(reader);
        _standIn.StandardInput.WriteLine(answer);

        await EndsAt(step, "Transaction Declined / Cancelled");
    }

    // A chip card with two applications: the one chosen pays, or the card (expired) declines.
    [Theory]
    [InlineData("12/30", (int)Step.Receipt)]
    [InlineData("12/20", (int)Step.Error)]
    public async Task A_C2X_chip_card_with_two_applications_is_paid_with_the_one_chosen_or_declines(string expiry, int step)
    {
        _settings.EmvAllowed = true; // as the reader's update check sets it
        var reader = C2XReader.Instance;
        Assert.True(await reader.ConnectBluetoothDevice(reader.Units[0].Name));
        await PayByCard(reader);
        var taken = false;
        await CheckoutApp.Until(() => taken = taken || reader.PresentChip("4111111111111111", new[] { "VISA CREDIT", "VISA DEBIT" }, expiry));

        var select = Handler<ApplicationHandler>(_vm);
        await CheckoutApp.Until(() => select.Identifiers.Count == 2);
        select.AppSelectCommand.Execute(select.Identifiers[1]);
        select.NextCommand.Execute(null);

        await EndsAt(step, "Credit card transaction decline");
        if (step == (int)Step.Receipt)
        {
            Assert.Equal("VISA DEBIT", _vm.Mediator.State.PaymentResults.Single().Value.Info.CreditCardData.EmvData.ApplicationLabel);
        }
    }

    // A swipe for at least the signature floor asks for the signature, then pays.
    [Fact]
    public async Task A_C2X_swipe_at_the_signature_floor_is_paid_after_the_signature()
    {
        var reader = C2XReader.Instance;
        Assert.True(await reader.ConnectBluetoothDevice(reader.Units[0].Name));
        var floor = _app.Session.SignatureFloor;
        _app.Session.SignatureFloor = 3.50m;
        try
        {
            await PayByCard(reader);
            var taken = false;
            await CheckoutApp.Until(() => taken = taken || reader.PresentSwipe("4111111111111111", "12/30", "JANE DOE"));

            await CheckoutApp.Until(() => _vm.Mediator.Step == (int)Step.Signature);
            var pad = new Telerik.XamarinForms.Input.RadSignaturePad();
            pad.AddStroke(new[] { new Xamarin.Forms.Point(2, 2), new Xamarin.Forms.Point(40, 12) });
            await Handler<SignatureHandler>(_vm).SaveSignatureCommand.ExecuteAsync(pad);

            await EndsAt((int)Step.Receipt, null);
            Assert.NotEmpty(_vm.Mediator.State.SignatureBytes);
        }
        finally
        {
            _app.Session.SignatureFloor = floor;
        }
    }
}
