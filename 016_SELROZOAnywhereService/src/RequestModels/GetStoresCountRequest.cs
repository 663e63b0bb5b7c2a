/*
 * Asks for the number of stores that match SearchText, which is sent as a query-string value, and
 * reads the answer as a CountResponse.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/catalog/stores/count")]
    public class GetStoresCountRequest : IReturn<CountResponse>
    {
        [QueryString("searchText")]
        public string SearchText { get; set; }
    }
}
