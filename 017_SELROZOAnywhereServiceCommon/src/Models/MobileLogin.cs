/*
 * Login result holding user key, token, security role, LoginStatus and VerificationDetails, plus
 * an MFA session key and app token; nothing starts initialised.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Models

{
    public class MobileLogin
    {
        public string UserKey { get; set; }
        public string Token { get; set; }
        public string SecurityRole { get; set; }

        public LoginStatus LoginStatus { get; set; }

        public VerificationDetails UserDetails { get; set; }
        public string MfaSessionKey { get; set; }
        public string AppToken { get; set; }
        
    }
}
