/*
 * Drives the checkout popup through its steps by executing the handlers' commands and polling
 * Mediator.Step. The check test needs a check number, fails to the error step without one, returns
 * to the payment methods and succeeds on a second try. The cash test sends two products, and the
 * Demo server declines the second.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using PaymentMethod = SELROZO.Anywhere.ViewModels.Models.Checkout.PaymentMethod;

namespace SELROZO.Anywhere.Tests.ViewModels;

// The checkout popup (ProcessCheckoutViewModel and its mediator) in the Demo environment: the cart of 2 x 3.50 costs
// 7.00; the Demo server accepts an order of one product and declines every product after the first.
[Collection("TinyIoCContainer.Current")]
public class CheckoutMediatorTests : IClassFixture<CheckoutApp>
{
    private readonly CheckoutApp _app;

    public CheckoutMediatorTests(CheckoutApp app) => _app = app;

    /// <summary>
    /// 2 x 3.50 gives the 7.00 total the check test expects.
    /// </summary>
    private Task<ProcessCheckoutViewModel> Lunch() => _app.Checkout(("LUNCH", 2, 3.50m));

    private static T Handler<T>(ProcessCheckoutViewModel vm) => vm.Mediator.Handlers.OfType<T>().Single();

    [Fact]
    public async Task A_check_is_paid_for_its_amount_with_its_number_and_fails_to_the_error_step_without_one()
    {
        var vm = await Lunch();
        Handler<PaymentMethodHandler>(vm).PaymentSelectionCommand.Execute(PaymentMethod.Check);
        // Steps change asynchronously after a command, so each transition is awaited with Until.
        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Check);
        var check = Handler<CheckHandler>(vm);

        Assert.Equal(7.00m, check.CheckPayment.Amount);
        check.CheckPayment.AmountString = "4.00";
        // Remaining is the total minus the entered amount: 7.00 - 4.00 = 3.00.
        Assert.Equal(3.00m, check.Remaining);

        // No check number has been set yet, so this payment must end at the error step with the
        // "Payment Failed" header.
        check.FinishCommand.Execute("1");
        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Error);
        var error = Handler<ErrorHandler>(vm);
        Assert.Equal("Payment Failed", error.Error.Header);

        error.NextCommand.Execute(null);
        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.PaymentMethods);

        // The same CheckHandler instance, captured earlier, still holds the 4.00 amount for the
        // retry.
        Handler<PaymentMethodHandler>(vm).PaymentSelectionCommand.Execute(PaymentMethod.Check);
        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Check);
        check.CheckPayment.CheckNumber = "1042";
        check.FinishCommand.Execute("1");

        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Receipt);
        // The check's entered amount is recorded as CashTendered in the single payment result.
        Assert.Equal(4.00m, vm.Mediator.State.PaymentResults.Single().Value.Info.CashTendered);
        Assert.Equal("1042", vm.Mediator.State.PaymentResults.Single().Value.Info.CheckNumber);
    }

    [Fact]
    public async Task A_partly_declined_order_goes_to_the_error_step_keeps_only_the_declined_items_in_the_cart_and_asks_for_them_again()
    {
        // The Demo server accepts LUNCH and declines SHIRT, the second product.
        var vm = await _app.Checkout(("LUNCH", 1, 3.50m), ("SHIRT", 1, 12.00m));
        Handler<PaymentMethodHandler>(vm).PaymentSelectionCommand.Execute(PaymentMethod.Cash);
        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Cash);

        Handler<CashHandler>(vm).FinishCommand.Execute("1");

        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.Error);
        Assert.StartsWith("One or more transactions did not process successfully.", Handler<ErrorHandler>(vm).Error.Message);
        // Accepted items leave the cart, so only the declined SHIRT remains.
        Assert.Equal(new[] { "SHIRT" }, _app.Cart.OfType<ProductTicketListItem>().Select(p => p.Product.ProductKey));

        // Try Again asks for what remains
        Handler<ErrorHandler>(vm).NextCommand.Execute(null);
        // The retry asks only for the remaining SHIRT at 12.00, not the full 15.50.
        await CheckoutApp.Until(() => vm.Mediator.Step == (int)Step.PaymentMethods && vm.Mediator.State.Amount == 12.00m);
    }
}
