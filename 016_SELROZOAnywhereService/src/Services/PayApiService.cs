/*
 * Calls a separate pay API through CoreServiceBase's ExecuteCoreCall, which supplies a client to
 * each lambda. Every call first adds an authorization header for the developer account on that
 * client, then sends a typed request and returns the typed response.
 */
using AutoMapper;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Models.Polymorph;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace SELROZO.Anywhere.Service.Services
{
    public class PayApiService : CoreServiceBase
    {
        public override string ServiceUrl => "https://payapi.example/";

        /// <summary>
        /// Account value that each call passes to AddAuthorizationHeader; no shown code reassigns
        /// it.
        /// </summary>
        private string _developerAccount = "YOUR_DEVELOPER_ACCOUNT";

        public PayApiService(IMapper mapper) : base(mapper)
        {
        }

        public void WhoAmI()
        {
            ExecuteCoreCall(client =>
            {
                AddAuthorizationHeader(client, _developerAccount);
                var result = client.Get(new WhoAmIRequest());
                return result;
            });
        }

        public GetCartResponse GetCart(string cartId)
        {
            return ExecuteCoreCall(client =>
            {
                AddAuthorizationHeader(client, _developerAccount);
                var result = client.Get(new GetCartRequest { CartId = cartId });
                return result;
            });
        }

        public CreateCartResponse CreateCart(IEnumerable<MobileCartItem> mobileCartItems)
        {
            return ExecuteCoreCall(client =>
            {
                AddAuthorizationHeader(client, _developerAccount);
                // ToArray copies the items into the array the request carries, and a null sequence
                // throws inside the lambda. The response is read as CreateCartResponse.
                var result = client.Post<CreateCartResponse>(new CreateCartRequest { CartItems = mobileCartItems.ToArray() });
                return result;
            });
        }
    }
}
