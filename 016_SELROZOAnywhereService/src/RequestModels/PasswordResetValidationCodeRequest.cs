/*
 * Requests a password-reset code for a device, giving Email and PhoneNumber. It shares the
 * passwords/pin route with ValidatePasswordResetCodeRequest.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/users/passwords/pin")]
    public class PasswordResetValidationCodeRequest: IReturn<PasswordResetValidationCodeResponse>
    {
        public string DeviceID { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }
    }
}
