/*
 * Looks up identity provider hints for a user name passed as a QueryString key. Both IReturn forms
 * use a sequence of MobileIdentityProvider as the result type.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/idphints", false)]
    public class GetIdentityProviderRequest : IReturn<IEnumerable<MobileIdentityProvider>>, IReturn<IEnumerable<MobileIdentityProvider>, ResponseMessage>
    {
        [QueryString("username")]
        public string Username { get; set; }
    }
}
