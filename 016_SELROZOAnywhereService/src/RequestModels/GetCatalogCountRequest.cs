/*
 * Counts catalog products on the same route and with the same query filters as GetCatalogRequest,
 * minus the page, row count and cache reload keys. Its result type is CountResponse.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/catalog/products", false)]
    public class GetCatalogCountRequest : IReturn<CountResponse>, IReturn<CountResponse, ResponseMessage>
    {
        [QueryString("stores")]
        public string Stores { get; set; }

        [QueryString("schools")]
        public string Schools { get; set; }

        [QueryString("grades")]
        public string Grades { get; set; }

        [QueryString("homerooms")]
        public string Homerooms { get; set; }

        [QueryString("productGroups")]
        public string ProductGroups { get; set; }

        /// <summary>
        /// Being a plain bool, it is never null and defaults to false.
        /// </summary>
        [QueryString("districtWide")]
        public bool DistrictWide { get; set; }

        [QueryString("barcode")]
        public string Barcode { get; set; }

        [QueryString("searchText")]
        public string SearchText { get; set; }
    }
}
