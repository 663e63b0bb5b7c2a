/*
 * Removes product sorting for a store and product group, passed as the storeId and productGroupId
 * query keys; GetProductSortRequest uses the same route template.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/catalog/products/sort", false)]
    public class DeleteProductSortRequest : IReturn<ResponseBase>, IReturn<ResponseBase, ResponseMessage>
    {
        [QueryString("storeId")]
        public string StoreKey { get; set; }

        [QueryString("productGroupId")]
        public string ProductGroupKey { get; set; }
    }
}
