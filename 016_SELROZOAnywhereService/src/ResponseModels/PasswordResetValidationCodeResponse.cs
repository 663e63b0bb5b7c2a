/*
 * Carries the status of a password-reset validation-code request in the standard envelope.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class PasswordResetValidationCodeResponse : ResponseBase
    {        
    	public MobilePasswordResetStatus ValidationCodeStatus { get; set; }
    }
}
