/*
 * Fetches product data for one student. The product and student keys match the two route
 * placeholders, and store items go in the body as "storeItems".
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [DataContract]
    [Route("mobilepay/3.0/catalog/products/{ProductKey}/student/by-key/{StudentKey}/productstudentdata", false)]
    public class GetProductStudentDataResquest : IReturn<MobileProductStudent>, IReturn<MobileProductStudent, ResponseMessage>
    {
        /// <summary>
        /// Has neither DataMember nor JsonIgnore; in a DataContract class, Newtonsoft leaves it out
        /// of the body.
        /// </summary>
        public string ProductKey { get; set; }

        public string StudentKey { get; set; }

        [DataMember(Name = "storeItems")]
        public IEnumerable<MobileStoreItem> StoreItems { get; set; }
    }
}
