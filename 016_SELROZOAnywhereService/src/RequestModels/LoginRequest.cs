/*
 * Opens a session from an Authorization header and an MfaSessionKey header, and sends the app
 * version and device description as body fields.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/sessions")]
    public class LoginRequest: IReturn<LoginResponse,ResponseBase>
    {
        /// <summary>
        /// Header values are marked JsonIgnore so they are not repeated in the serialized body.
        /// </summary>
        [HttpHeader("Authorization")]
        [JsonIgnore]
        public string Authorization { get; set; }

        [HttpHeader("MfaSessionKey")]
        [JsonIgnore]
        public string MfaSessionKey { get; set; }

        public string AppVersion { get; set; }

        public string DeviceDesc { get; set; }
    }
}
