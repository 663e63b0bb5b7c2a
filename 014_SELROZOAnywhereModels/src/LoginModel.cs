/*
 * Login result holding contact details, a security token, MfaSessionKey and AppToken. Result uses
 * the same LoginStatus type as Login.
 */
namespace SELROZO.Anywhere.Models
{
    public class LoginModel
    {
        public LoginStatus Result { get; set; }

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }
        
        public string SecurityToken { get; set; }

        public string MfaSessionKey { get; set; }
        
        public string AppToken { get; set; }
    }
}
