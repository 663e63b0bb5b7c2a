/*
 * Returns a password reset key string together with the status of the reset request.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetPasswordResetKeyResponse : ResponseBase
    {        
        public string PasswordResetKey { get; set; }

        public MobilePasswordResetStatus Status { get; set; }
    }
}
