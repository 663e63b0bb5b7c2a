/*
 * Counts schools matching a search text sent as a QueryString key, with CountResponse as the
 * result type.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/catalog/schools/count", false)]
    public class GetSchoolsCountRequest : IReturn<CountResponse>, IReturn<CountResponse, ResponseMessage>
    {
        [QueryString("searchText")]
        public string SearchText { get; set; }
    }
}
