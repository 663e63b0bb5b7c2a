/*
 * Opens a session with a Token header instead of LoginRequest's Authorization header.
 * MfaSessionKey is also a header, while AppVersion and DeviceDesc are plain fields. It shares the
 * sessions route with LoginRequest.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/sessions")]
    public class TokenRequest: IReturn<MobileLogin,ResponseBase>
    {
        [HttpHeader("Token")]
        [JsonIgnore]
        public string Token { get; set; }

        [HttpHeader("MfaSessionKey")]
        [JsonIgnore]
        public string MfaSessionKey { get; set; }

        public string AppVersion { get; set; }

        public string DeviceDesc { get; set; }
    }
}
