/*
 * Checks out a server-side cart by posting its id and the payment details straight to the core
 * checkout service, with an API key and token sent as headers. Invoice, meal and store funding are
 * sent empty, so only the cart id identifies what is bought.
 */
using AutoMapper;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Services
{
    public class CoreBasketService : CoreServiceBase
    {
        public override string ServiceUrl => "https://checkout.example/";
        /// <summary>
        /// Sent as the apiKey header on each checkout. AddHeader drops it when empty, and the same
        /// applies to _token.
        /// </summary>
        private string _apiKey = "YOUR_API_KEY";
        private string _token = "YOUR_TOKEN";

        public CoreBasketService(IMapper mapper) : base(mapper) { }

        /// <summary>
        /// Returns the funding confirmation items. When the call fails the result is null, because
        /// ExecuteCoreCall swallows the exception and returns null, which ?.Items passes on.
        /// </summary>
        public IEnumerable<MobileFundingConfirmationItem> Checkout(string cartId, MobilePaymentDetails mobilePaymentDetails)
        {
            return ExecuteCoreCall<FundingResponse>(client =>
            {
                AddHeader(client, "apiKey", _apiKey);
                AddHeader(client, "token", _token);
                return client.Post(new CheckoutCartRequest
                {
                    CartId = cartId,
                    FundingDetailsInvoices = new Dictionary<string, decimal>(),
                    FundingDetailsMeals = new Dictionary<string, decimal>(),
                    StoreItems = new List<MobileStoreItem>(),
                    PaymentMethodDetails = mobilePaymentDetails,
                    AppVersion = "",
                    DeviceDesc = "",
                });
            })?.Items;
        }
    }
}
