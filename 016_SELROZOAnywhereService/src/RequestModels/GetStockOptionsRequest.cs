/*
 * Describes a request for one product's stock options: ProductRef fills the route segment, and the
 * student ID and search text go as query-string values.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/catalog/products/by-id/{ProductRef}/stockoptions")]
    public class GetStockOptionsRequest: IReturn<GetStockOptionsResponse>
    {
        [JsonIgnore]
        public string ProductRef { get; set; }

        [QueryString("studentID")]
        public string StudentId { get; set; }

        [QueryString("searchText")]
        public string SearchText { get; set; }
    }
}
