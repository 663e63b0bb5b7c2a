/*
 * Reads the product sort order for a store and product group, passed as storeId and
 * productGroupId. DeleteProductSortRequest uses the same route and keys, and the result here is a
 * sequence of MobileProductSort.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;

    [Route("mobilepay/3.0/catalog/products/sort", false)]
    public class GetProductSortRequest : IReturn<IEnumerable<MobileProductSort>>, IReturn<IEnumerable<MobileProductSort>, ResponseMessage>
    {
        [QueryString("storeId")]
        public string StoreKey { get; set; }

        [QueryString("productGroupId")]
        public string ProductGroupKey { get; set; }
    }
}
