/*
 * Validates a password-reset PIN for a device, using the same passwords/pin route as
 * PasswordResetValidationCodeRequest.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/users/passwords/pin")]
    public class ValidatePasswordResetCodeRequest: IReturn<ValidatePasswordResetCodeResponse>
    {
        public string DeviceID { get; set; }

        public string Pin { get; set; }
    }
}
