/*
 * Request body that adds a named property value together with admin credentials; the Route
 * attribute binds it to an endpoint path and the base type names its result and error types.
 */
using System.Runtime.Serialization;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;


namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route ("mobilepay/3.0/clientProperty", false)]
    public class AddClientPropertyRequest : Return<MobileAddShiftUserResult, ErrorResponse1>
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string AdminUserName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }
    }
}
