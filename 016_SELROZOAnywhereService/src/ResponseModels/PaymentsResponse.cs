/*
 * Paged payments reply: payment items plus paging metadata.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class PaymentsResponse : ResponseBase
    {
        /// <summary>
        /// Overridden only to give the inherited metadata the serialized name paging.
        /// </summary>
        [DataMember(Name = "paging")]
        public override MobileMetadata Metadata { get; set; }

        [DataMember(Name = "items")]
        public IEnumerable<MobilePayment> items { get; set; }
    }
}
