/*
 * Declares sending a multi-factor code of a given type, and verifying a code against a requestId,
 * which yields a LoginModel.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;
public interface IMFAService
{
    MfaResponse SendMfaCode(string username, string password, string type, string deviceDescription);

    LoginModel VerifyMfaCode(string username, string password, string requestId, string code, bool rememberMestring);
}
