/*
 * Calls the whoAmI route under msbpay/v2, unlike the mobilepay/3.0 routes used elsewhere. It
 * carries no fields.
 */
using CALNOREN.JsonService.Client;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("msbpay/v2/whoAmI")]
    public class WhoAmIRequest:IReturn<JsonEmpty>
    {

    }
}
