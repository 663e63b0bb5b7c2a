/*
 * Counts the stock options of one product, narrowed by student id and search text sent as
 * QueryString keys. ProductRef matches the {ProductRef} route placeholder and is kept out of the
 * body.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/catalog/products/by-id/{ProductRef}/stockoptions/count", false)]
    public class GetStockOptionsCountRequest : IReturn<CountResponse>, IReturn<CountResponse, ResponseMessage>
    {
        [JsonIgnore]
        public string ProductRef { get; set; }

        [QueryString("studentID")]
        public string StudentId { get; set; }

        [QueryString("searchText")]
        public string SearchText { get; set; }
    }
}
