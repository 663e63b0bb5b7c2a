/*
 * Sets a new password from a reset key. The key, new password and device ID are plain properties
 * with no route or header attributes.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/users/passwords/reset")]
    public class PasswordResetRequest: IReturn<PasswordResetResponse>
    {
        public string PasswordResetKey { get; set; }

        public string NewPassword { get; set; }

        public string DeviceID { get; set; }
    }
}
