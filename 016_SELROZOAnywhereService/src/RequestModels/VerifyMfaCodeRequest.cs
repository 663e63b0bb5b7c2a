/*
 * Verifies an MFA code and answers with a LoginResponse, as LoginRequest does. Authorization and
 * rememberMe travel as headers, while the request ID, code and device details are DataMember
 * fields.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("mobilepay/3.0/sessions/verifyMFACode")]
    public class VerifyMfaCodeRequest: IReturn<LoginResponse,ResponseBase>
    {
        [HttpHeader("authorization")]
        public string Authorization { get; set; }

        /// <summary>
        /// RememberMe is a string header value, so the caller supplies its exact text rather than a
        /// bool.
        /// </summary>
        [HttpHeader("rememberMe")]
        public string RememberMe { get; set; }

        [DataMember(Name = "requestId")]
        public string RequestId { get; set; }

        [DataMember(Name = "mfaCode")]
        public string MfaCode { get; set; }

        [DataMember(Name = "appVersion")]
        public string AppVersion { get; set; }

        [DataMember(Name = "deviceDesc")]
        public string DeviceDesc { get; set; }

        [DataMember(Name = "deviceOS")]
        public string DeviceOS { get; set; }

        [DataMember(Name = "internalDeviceInfo")]
        public string InternalDeviceInfo { get; set; }
    }
}
