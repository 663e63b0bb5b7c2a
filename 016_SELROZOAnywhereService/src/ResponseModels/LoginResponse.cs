/*
 * Login reply carrying a session token, verified user details, an MFA session key and an app token
 * on top of ResponseBase.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class LoginResponse : ResponseBase
    {
        public string Token { get; set; }

        public VerificationDetails UserDetails { get; set; }

        public string MfaSessionKey { get; set; }

        public string AppToken { get; set; }
    }
}
