/*
 * Requests MobileUserDetails from the users route and carries no fields of its own.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/users")]
    public class GetUserDetailsRequest: IReturn<MobileUserDetails>
    {
    }
}
