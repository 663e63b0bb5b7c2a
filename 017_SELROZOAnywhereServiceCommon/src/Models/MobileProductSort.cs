/*
 * Ranks a product, serialized as productSort with productRef and rank mapped to ProductKey and
 * SortOrder.
 */
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract(Name = "productSort")]
public class MobileProductSort
{
    [DataMember(Name = "productRef")]
    public string ProductKey { get; set; }

    [DataMember(Name = "rank")]
    public int SortOrder { get; set; }
}
