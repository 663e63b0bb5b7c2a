namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    /// <summary>
    /// Deletes the client property named in the route and carries admin user name and password
    /// fields. It derives from Return with MobileAddShiftUserResult and ErrorResponse1, the error
    /// shape whose Result is an int.
    /// </summary>
    [Route("mobilepay/3.0/clientProperty/{Name}/delete", false)]
    public class DeleteClientPropertyRequest : Return<MobileAddShiftUserResult, ErrorResponse1>
    {
        [JsonIgnore]
        public string Name { get; set; }

        [DataMember]
        public string AdminUserName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }
    }
}
