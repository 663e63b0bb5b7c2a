/*
 * Describes a store by id and name with its sales tax and a tax type string; storeID is the only
 * renamed wire member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract]
    public class MobileStore
    {
        [DataMember(Name = "storeID")]
        public string StoreId { get; set; }
        [DataMember]
        public string StoreName { get; set; }
        [DataMember]
        public decimal SalesTax { get; set; }
        [DataMember]
        public string SalesTaxType { get; set; }
    }
}
