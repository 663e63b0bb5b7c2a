/*
 * Runs some tests through the host process with HostApp, and others directly on services resolved
 * from TinyIoCContainer.Current after Registration.SetEnvironment, using the cart and session of
 * the shared CheckoutApp fixture. The collection attribute keeps these tests from running in
 * parallel with others that touch the same static container. Because each test may switch the
 * environment to Offline, Dispose puts it back to Demo after every test. The checks cover the demo
 * log out restoring its shift users, the offline messages, the device-side sale log and the
 * device-side shifts.
 */
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Helpers;
using SELROZO.Anywhere.Tests.ViewModels;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using TinyIoC;
using PaymentType = SELROZO.Anywhere.DataService.Models.PaymentType;

namespace SELROZO.Anywhere.Tests.Jobs;

// J38 demo mode's log out, and J39 offline mode (only OfflineEndpoint registered): the app's own messages for what
// needs the server, the sale log and the shifts kept on the device (the local DataService), the QA options back online.
[Collection("TinyIoCContainer.Current")]
public class OfflineTests : IClassFixture<CheckoutApp>, IDisposable
{
    /// <summary>
    /// The text holds two spaces after the first sentence and must match exactly, as the tests
    /// compare it with Equal and Contains.
    /// </summary>
    private const string OfflineMessage = "You seem to have lost your internet connection.  Once you are back online, please try again.";
    private readonly CheckoutApp _app;

    public OfflineTests(CheckoutApp app) => _app = app;

    public void Dispose() => new Registration().SetEnvironment(ApplicationEnvironment.Demo, false);

    private static T Resolve<T>() where T : class => TinyIoCContainer.Current.Resolve<T>();

    [Fact]
    public void Demo_log_out_resets_the_demo_data()
    {
        // Demo is set explicitly, since test order is not fixed and an earlier test may have left
        // another environment.
        new Registration().SetEnvironment(ApplicationEnvironment.Demo, false);
        var closeDay = Resolve<ICloseDayService>();
        var before = closeDay.GetShiftUsers().Select(u => u.Value).ToList();
        Assert.Equal(1, closeDay.AddShiftUser(new ShiftUser { Name = "KimLee", Value = "Kim Lee", AdminUserName = "oneda", AdminPassword = "test12" }).Result);
        Assert.Contains("Kim Lee", closeDay.GetShiftUsers().Select(u => u.Value));

        // The comparison below checks that log out removes the added user, bringing the list back
        // to what it was before.
        Resolve<IAuthenticationService>().Logout();

        Assert.Equal(before, closeDay.GetShiftUsers().Select(u => u.Value));
    }

    [Fact]
    public void Offline_login_gets_the_apps_own_messages_and_the_qa_options_take_the_app_back_online()
    {
        using var app = HostApp.Start("Offline");
        app.LogIn("demo", "test12", "Cancel");
        app.WaitFor(OfflineMessage);
        app.Send("answer OK");
        var shown = app.WaitFor("Invalid username or password.");
        // The output since the last command must not hold the host's unhandled-error marker.
        Assert.DoesNotContain("! unhandled", shown);
        app.Send("answer OK");

        app.Send("tap QAOptionsButton");
        app.WaitFor("list   QAEnvironmentList:");
        app.Send("select QAEnvironmentList Demo");
        app.Send("tap QAEnvironmentSave");
        // With no notice given, LogIn goes straight to the login page; the parents' notice was
        // already answered in this run.
        app.LogIn("demo", "test12");
        app.WaitFor("button AcceptOrCloseButton");
    }

    [Fact]
    public async Task Offline_a_checkout_stops_at_the_error_step_with_the_apps_offline_message()
    {
        new Registration().SetEnvironment(ApplicationEnvironment.Offline, false);
        // The fixture's cart is shared by the tests, so it is emptied first.
        _app.Cart.ClearItems();
        _app.Cart.Add(new ProductTicketListItem(_app.Session) { Product = new Product { ProductKey = "LUNCH", Name = "LUNCH" }, Quantity = 1, Price = 3.50m });
        // The cart type is set before the view model is resolved.
        ParameterHelper.Instance.SetParameter("CartType", CartType.Basket);

        var vm = Resolve<ProcessCheckoutViewModel>();

        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Error);
        Assert.Equal(OfflineMessage, vm.Mediator.Handlers.OfType<ErrorHandler>().Single().Error.Message);
    }

    // A card sale is logged on the device before it is sent (ProcessPaymentHandler) and only dropped from the log once
    // approved; offline nothing approves it, so it stays and the offline history lists it. Shifts are kept on the device.
    [Fact]
    public void Offline_an_unapproved_card_sale_stays_in_the_device_log_and_a_started_shift_is_kept_on_the_device()
    {
        // APP_DATA_DIRECTORY is pointed at a new folder so the device log and shifts start empty;
        // the finally block restores it and deletes the folder even if an assertion fails.
        var folder = Directory.CreateTempSubdirectory("offline-").FullName;
        var dataFolder = System.Environment.GetEnvironmentVariable("APP_DATA_DIRECTORY");
        System.Environment.SetEnvironmentVariable("APP_DATA_DIRECTORY", folder);
        try
        {
            new Registration().SetEnvironment(ApplicationEnvironment.Offline, false);
            _app.Cart.ClearItems();
            // Two at $3.50 make the $7.00 subtotal checked below.
            _app.Cart.Add(new ProductTicketListItem(_app.Session) { Product = new Product { ProductKey = "LUNCH", Name = "LUNCH" }, Quantity = 2, Price = 3.50m });
            TransactionLogHelper.SetMapper(_app.Cart, Resolve<AutoMapper.IMapper>());
            // This id names the log entry, and the sale is found again by Id == merchant.
            var merchant = Guid.NewGuid().ToString("N");
            TransactionLogHelper.CreateTransactionLog(_app.Cart, merchant, PaymentType.CreditCard);

            var swipe = new SwipeData { EncodedTracks = "tracks", PanLastFour = "1111", CardType = CALNOREN.Card.Reader.Core.Enums.CardType.Visa };
            // Offline, Checkout returns null and nothing approves the sale, so its log entry
            // stays.
            Assert.Null(Resolve<IBasketService<ITicketList<TicketListItem>>>().Checkout(_app.Cart, swipe, PaymentMethodType.Visa, merchant: merchant));

            var sale = Resolve<IPaymentService>().GetPayments(null).Single(p => p.Id == merchant);
            Assert.Equal(7.00m, sale.SubTotal);
            Assert.Equal("LUNCH", sale.TransactionItems.Single().Name);

            var shifts = Resolve<IShiftService>();
            var started = shifts.StartEndShift(new Shift { Name = "Kim Lee", StartingDate = DateTime.Now, StartingCash = 20m, DeviceName = "device-1" });
            // The started shift is found by its key and is still open.
            Assert.Contains(shifts.GetShifts(DateTime.Now.Date, "device-1"), s => s.ShiftKey == started.ShiftKey && !s.ShiftClosed);
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("APP_DATA_DIRECTORY", dataFolder);
            Directory.Delete(folder, true);
        }
    }
}
