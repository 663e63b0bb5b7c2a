/*
 * Multi-factor authentication wrapper that forwards code sending and verification straight to the
 * endpoint client and hands back its results without mapping.
 */
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Common.Helpers;
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;
using MobileMfaResponse = SELROZO.Anywhere.Service.Common.Models.MfaResponse;

namespace SELROZO.Anywhere.Service.Services
{
    public class MFAService : ServiceBase, IMFAService
    {
        public MFAService(IEndpointServiceClient endpoint, IMapper mapper) : base (endpoint, mapper)
        { }

        public MobileMfaResponse SendMfaCode(string username, string password, string type, string deviceDescription)
        {
            return Endpoint.SendMfaCode(username, password, type, deviceDescription);
        }

        /// <summary>
        /// All five arguments go through unchanged, and the endpoint's LoginModel is returned as
        /// is, with no null check.
        /// </summary>
        public LoginModel VerifyMfaCode(string username, string password, string requestId, string code, bool rememberMestring)
        {
            return Endpoint.VerifyMfaCode(username, password, requestId, code, rememberMestring);
        }
    }
}
