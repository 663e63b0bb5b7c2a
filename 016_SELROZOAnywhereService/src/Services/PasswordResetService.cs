/*
 * Password reset flow over the endpoint client: each method forwards its arguments and uses
 * AutoMapper to turn the endpoint's mobile models into app models. ResetPassword needs a reset
 * key, which GetPasswordResetKey can fetch for a device.
 */
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class PasswordResetService : ServiceBase, IPasswordResetService
    {
        public PasswordResetService(IEndpointServiceClient endpoint, IMapper mapper) : base (endpoint, mapper)
        {
        }

        public PasswordResetStatus RequestValidationCode(string email, string phone, string deviceID)
        {
            return Mapper.Map<MobilePasswordResetStatus, PasswordResetStatus>(Endpoint.RequestPasswordValidationCode(email, phone, deviceID));
        }

        public PasswordResetValidationCodeResult ValidateCode(string validationCode, string deviceID)
        {
            // The endpoint gets the device id first, the reverse of this method's parameter order;
            // the explicit cast throws InvalidCastException if the endpoint returns another
            // runtime type.
            var validateCode = (MobilePasswordResetValidationCodeResult)Endpoint.ValidatePasswordResetCode(deviceID, validationCode);
            return Mapper.Map <MobilePasswordResetValidationCodeResult, PasswordResetValidationCodeResult>(validateCode);
        }

        public PasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID)
        {
            return Mapper.Map<MobilePasswordResetStatus, PasswordResetStatus>(Endpoint.ResetPassword(passwordResetKey, password, deviceID));
        }

        public PasswordResetKey GetPasswordResetKey(string deviceID)
        {
            return Mapper.Map<MobilePasswordResetKey, PasswordResetKey>(Endpoint.GetPasswordResetKey(deviceID));
        }
    }
}
