/*
 * Asks for an MFA code to be sent. The authorization, type and device description all go as HTTP
 * headers.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("mobilepay/3.0/sessions/sendMFACode")]
    public class SendMfaCodeRequest: IReturn<MfaResponse>
    {
        /// <summary>
        /// The class is a DataContract and these properties have no DataMember mark, so they are
        /// outside its serialized contract.
        /// </summary>
        [HttpHeader("authorization")]
        public string Authorization { get; set; }

        [HttpHeader("type")]
        public string Type { get; set; }

        [HttpHeader("deviceDesc")]
        public string DeviceDesc { get; set; }
    }
}
