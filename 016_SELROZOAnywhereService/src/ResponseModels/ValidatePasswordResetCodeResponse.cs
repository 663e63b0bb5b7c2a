/*
 * Reply to reset-code validation with the user's login id and the code's status.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class ValidatePasswordResetCodeResponse : ResponseBase
    {        
    	public string UserLoginID { get; set; }
    	public MobilePasswordResetStatus PinStatus { get; set; }
    }
}
