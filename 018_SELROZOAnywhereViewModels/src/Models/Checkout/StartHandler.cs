/*
 * The first checkout step. It loads the allowed payment methods and a checkout preview through a
 * background worker and stores them in the shared CheckoutState. It then moves the mediator to a
 * payment method step or to the error step. The preview is requested with a placeholder payment
 * method chosen from the accepted ones. On success it snapshots the ticket list and sets the
 * amount to be paid, which depends on the country setting.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using TinyIoC;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class StartHandler : AbstractHandler
    {
        private readonly IApplicationSettings _applicationSettings;

        public StartHandler(decimal amount, IMediator mediator)
            : base(amount, mediator)
        {
            // TryResolve leaves _applicationSettings null when none is registered, and the amount
            // calculation then uses the non-Australian formula.
            TinyIoCContainer.Current.TryResolve(out _applicationSettings);
        }

        public override int Step => 0;

        protected override async Task DoWork(CheckoutState state)
        {
            await base.DoWork(state);

            await AsyncWorker.DoWorkAsync(() =>
                {
                    // The services are resolved from the container inside the work delegate, so
                    // they are looked up each time this step runs.
                    TinyIoCContainer.Current.TryResolve(out IBasketService<ITicketList<TicketListItem>> basketService);

                    TinyIoCContainer.Current.TryResolve(out ITicketList<TicketListItem> currentTicketList);

                    var methods = basketService.GetAllowedPaymentMethods(currentTicketList, state.WebCheckout?.CartId);

                    var (swipeData, paymentMethod) = GetPreviewSwipeData(methods);

                    // The preview uses the placeholder swipe data and method, no further payment
                    // details, and the web cart id when the checkout is for a web cart.
                    var preview = basketService.CheckoutPreview(State.TicketList, swipeData, paymentMethod,
                        null, null, state.WebCheckout?.CartId, State.TicketList.PromoCode);

                    return (methods, preview);
                },
                results =>
                {
                    // A missing method list or preview ends checkout through ErrorHandler, whose
                    // AfterError finishes the mediator with false. For web carts the message
                    // includes the cart id.
                    if (results.Item1 == null || results.Item2 == null)
                    {
                        var errorMessage = State.CartType == CartType.Web
                            ? "Unable to retrieve the cart." + Environment.NewLine + Environment.NewLine +
                              "CartId: " + State.WebCheckout.CartId
                            : "Unable to retrieve payment methods or preview.";

                        State.Error = new CheckoutError
                        {
                            Header = "Loading Error",
                            ErrorType = PaymentErrorType.Duplicate,
                            Message = errorMessage,
                            AfterError = () => Mediator.Finish(false)
                        };

                        Mediator.TransitionTo<ErrorHandler>(State);

                        return;
                    }

                    if (State.WebCheckout != null)
                    {
                        State.WebCheckout.CheckoutPreview = results.Item2;
                    }

                    State.AcceptedPaymentMethods = results.Item1;

                    State.TicketList.Preview = results.Item2;

                    // The deep copy is taken after the preview is attached. The amount then set on
                    // both state and handler is the ticket list subtotal for Australia, and
                    // otherwise the preview subtotal plus sales tax, e.g. 20.00 + 1.60 = 21.60.
                    State.TicketListCopy = State.TicketList.DeepClone();

                    //but forward state's amount to basket state
                    State.Amount = Amount =
                        _applicationSettings?.Country == ApplicationCountry.Australia
                            ? State.TicketList.SubTotal
                            : results.Item2.SubTotal + results.Item2.SalesTax;

                    // The order count is 0 when the preview has no orders list.
                    State.OrderCount = results.Item2.Orders?.Count() ?? 0;

                    // The next handler is chosen by IsAustralia, a separate check from the country
                    // setting used for the amount.
                    if (!IsAustralia)
                        Mediator.TransitionTo<PaymentMethodHandler>(State);
                    else
                        Mediator.TransitionTo<PaymentMethodHandlerAu>(State);
                },
                null,
                ex =>
                {
                    // Any exception from the work becomes an error state carrying its message, and
                    // checkout ends the same way as after a failed load.
                    State.Error = new CheckoutError
                    {
                        Header = "Error",
                        ErrorType = PaymentErrorType.Duplicate,
                        Message = ex.Message,
                        AfterError = () => Mediator.Finish(false)
                    };

                    Mediator.TransitionTo<ErrorHandler>(State);
                });
        }

        private (SwipeData, PaymentMethodType) GetPreviewSwipeData(AcceptedPaymentMethods methods)
        {
            // Starts from empty swipe data with MagneticSwipe. The first accepted method in the
            // order cash, check, Amex, Discover, MasterCard, Visa replaces it. Example: with check
            // and Visa accepted the result is Check; with none accepted it stays MagneticSwipe.
            var payload = (new SwipeData(), PaymentMethodType.MagneticSwipe);

            if (methods.IsCashAccepted) payload.Item2 = PaymentMethodType.Cash;

            else if (methods.IsCheckAccepted) payload.Item2 = PaymentMethodType.Check;

            else if (methods.IsAmexCardAccepted) payload.Item2 = PaymentMethodType.Amex;

            else if (methods.IsDiscoverAccepted) payload.Item2 = PaymentMethodType.Discover;

            else if (methods.IsMasterCardAccepted) payload.Item2 = PaymentMethodType.MasterCard;

            else if (methods.IsVisaAccepted) payload.Item2 = PaymentMethodType.Visa;

            return payload;
        }
    }
}
