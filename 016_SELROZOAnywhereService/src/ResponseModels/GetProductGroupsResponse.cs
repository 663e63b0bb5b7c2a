/*
 * Product groups reply as a data contract; the groups list starts empty so callers can enumerate
 * it before anything is assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    [DataContract]
    public class GetProductGroupsResponse : ResponseBase
    {
        [DataMember]
        public IEnumerable<MobileProductGroup> ProductGroups { get; set; } = new List<MobileProductGroup>();
    }
}
