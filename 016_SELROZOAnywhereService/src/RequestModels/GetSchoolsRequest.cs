/*
 * Lists schools filtered by search text and school number and paged by Page and RowCount, all as
 * QueryString keys; GetSchoolsCountRequest counts the same search without paging.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/catalog/schools", true)]
    public class GetSchoolsRequest : IReturn<GetSchoolsResponse>, IReturn<GetSchoolsResponse, ResponseMessage>
    {
        [QueryString("searchText")]
        public string SearchText { get; set; }

        [QueryString("page")]
        public int Page { get; set; }

        [QueryString("rowCount")]
        public int RowCount { get; set; }

        [QueryString("schoolNumber")]
        public string SchoolNumber { get; set; }
    }
}
