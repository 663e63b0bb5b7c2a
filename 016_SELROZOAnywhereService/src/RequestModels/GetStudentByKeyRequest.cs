/*
 * Fetches one student by key. StudentKey fills the {StudentKey} route segment and is left out of
 * the JSON body.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/students/by-key/{StudentKey}", true)]
    public class GetStudentByKeyRequest: IReturn<MobileStudent>
    {
        [JsonIgnore]
        public string StudentKey { get; set; }
    }
}
