/*
 * Declares requesting a validation code by email or phone, validating it, fetching a reset key per
 * device, and resetting the password with that key. All three request parameters are optional.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IPasswordResetService
{
    PasswordResetStatus RequestValidationCode(string email = null, string phoneNumber = null, string preferredDeviceID = null);

    PasswordResetValidationCodeResult ValidateCode(string validationCode, string deviceID);

    PasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID);

    PasswordResetKey GetPasswordResetKey(string deviceID);
}
