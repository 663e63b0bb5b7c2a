/*
 * Catalog page reply as a data contract: product summaries plus paging metadata.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SELROZO.Anywhere.Service.ResponseModels
{
    [DataContract]
    public class GetCatalogResponse : ResponseBase
    {
        [DataMember]
        public IEnumerable<MobileProductSummary> Catalog { get; set; }

        /// <summary>
        /// Overrides the base Metadata only to serialize it under the name paging.
        /// </summary>
        [DataMember(Name = "paging")]
        public override MobileMetadata Metadata { get; set; }
    }
}
