/*
 * Requests one page of stores that match SearchText, paged by the page and rowCount query-string
 * values.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/catalog/stores", true)]
    public class GetStoresRequest: IReturn<GetStoresResponse>
    {
        [QueryString("searchText")]
        public string SearchText { get; set; }

        /// <summary>
        /// If Page and RowCount are not set, both keep the int default of 0.
        /// </summary>
        [QueryString("page")]
        public int Page { get; set; }

        [QueryString("rowCount")]
        public int RowCount { get; set; }
    }
}
