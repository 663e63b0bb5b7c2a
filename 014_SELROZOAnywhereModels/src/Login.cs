/*
 * Login response data: user key, token, security role, status, user details, MfaSessionKey and
 * AppToken.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class Login : Notifier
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
