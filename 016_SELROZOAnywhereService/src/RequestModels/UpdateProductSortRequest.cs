/*
 * Sends a new product order for one product group in a store, as a list of MobileProductSort
 * entries, and expects only a ResponseBase back.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.ResponseModels;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("mobilepay/3.0/catalog/products/sort")]
    public class UpdateProductSortRequest : IReturn<ResponseBase>
    {
        /// <summary>
        /// The Key-named properties are serialized under id names: StoreKey as storeId and
        /// ProductGroupKey as productGroupId.
        /// </summary>
        [DataMember(Name = "storeId")]
        public string StoreKey { get; set; }

        [DataMember(Name = "productGroupId")]
        public string ProductGroupKey { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add entries without creating the list first.
        /// </summary>
        [DataMember(Name = "productSort")]
        public IList<MobileProductSort> ProductSort { get; set; } = new List<MobileProductSort>();
    }
}
