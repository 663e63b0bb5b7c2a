using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Devices.C2X;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Tests.ViewModels;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using TinyIoC;
using PaymentMethod = SELROZO.Anywhere.ViewModels.Models.Checkout.PaymentMethod;

namespace SELROZO.Anywhere.Tests.Readers;

// Card readers through the checkout's handlers (Demo endpoint): a card payment of 3.50 taken by the C2X
// reader stand-in, where a decline ends at the error step that leads back to the payment methods. The test puts back
// what it changes in the process's shared state: the reader registrations, the settings, the checkout's wiring to the
// reader (the checkout tests share them).
[Collection("TinyIoCContainer.Current")]
public class ReaderTests : IClassFixture<CheckoutApp>, IDisposable
{
    private readonly CheckoutApp _app;
    private readonly IApplicationSettings _settings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
    private readonly bool _emvAllowedBefore;
    private readonly (IReaderProvider Reader, ISwipeProvider Swipe, IEmvProvider Emv) _registeredBefore =
        (Registered<IReaderProvider>(), Registered<ISwipeProvider>(), Registered<IEmvProvider>());
    private ProcessCheckoutViewModel _vm;

    public ReaderTests(CheckoutApp app)
    {
        _app = app;
        _emvAllowedBefore = _settings.EmvAllowed;
    }

    public void Dispose()
    {
        _vm?.Mediator.UnWire();
        var none = new NoReader();
        TinyIoCContainer.Current.Register(_registeredBefore.Reader ?? none);
        TinyIoCContainer.Current.Register(_registeredBefore.Swipe ?? none);
        TinyIoCContainer.Current.Register(_registeredBefore.Emv);
        _settings.EmvAllowed = _emvAllowedBefore;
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

    // An expired chip card with two applications: the one chosen declines.
    [Fact]
    public async Task An_expired_C2X_chip_card_declines_to_the_error_and_back_to_the_payment_methods()
    {
        _settings.EmvAllowed = true; // as the reader's update check sets it
        var reader = C2XReader.Instance;
        Assert.True(await reader.ConnectBluetoothDevice(reader.Units[0].Name));
        await PayByCard(reader);
        var taken = false;
        await CheckoutApp.Until(() => taken = taken || reader.PresentChip("4111111111111111", new[] { "VISA CREDIT", "VISA DEBIT" }, "12/20"));

        var select = Handler<ApplicationHandler>(_vm);
        await CheckoutApp.Until(() => select.Identifiers.Count == 2);
        select.AppSelectCommand.Execute(select.Identifiers[1]);
        select.NextCommand.Execute(null);

        await CheckoutApp.Until(() => _vm.Mediator.State.CurrentStep == (int)Step.Error);
        Assert.Equal("Credit card transaction decline", _vm.Mediator.State.Error.Message);
        Handler<ErrorHandler>(_vm).NextCommand.Execute(null);
        await CheckoutApp.Until(() => _vm.Mediator.Step == (int)Step.PaymentMethods);
    }
}
