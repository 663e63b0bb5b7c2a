/*
 * Lists product groups filtered by store and search text and paged by Page and RowCount, all sent
 * as QueryString keys; the int paging values default to 0.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/catalog/productGroups", true)]
    public class GetProductGroupsRequest : Return<GetProductGroupsResponse>
    {
        [QueryString("stores")]
        public string Stores { get; set; }

        [QueryString("searchText")]
        public string SearchText { get; set; }

        [QueryString("page")]
        public int Page { get; set; }

        [QueryString("rowCount")]
        public int RowCount { get; set; }
    }
}
