/*
 * Counts product groups matching a search text sent as a QueryString key; GetProductGroupsRequest
 * fetches the groups themselves, with paging.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/catalog/productGroups/count", false)]
    public class GetProductGroupsCountRequest : IReturn<CountResponse>, IReturn<CountResponse, ResponseMessage>
    {
        [QueryString("searchText")]
        public string SearchText { get; set; }
    }
}
