/*
 * Closes a session. It carries no fields and uses the same sessions route as LoginRequest.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/sessions")]
    public class LogoutRequest : IReturn<LogoutResponse>
    {
    }
}
