/*
 * Requests a password reset key from the security question route; DeviceID is its only property
 * and has no QueryString or JsonIgnore attribute.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/users/passwords/securityQuestion", false)]
    public class GetPasswordResetKeyRequest : IReturn<GetPasswordResetKeyResponse>, IReturn<GetPasswordResetKeyResponse, ResponseMessage>
    {
        public string DeviceID { get; set; }
    }
}
