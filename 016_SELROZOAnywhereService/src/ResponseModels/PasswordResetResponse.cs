/*
 * Reports the password reset outcome as a MobilePasswordResetStatus in the standard envelope.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class PasswordResetResponse : ResponseBase
    {        
    	public MobilePasswordResetStatus Status { get; set; }
    }
}
