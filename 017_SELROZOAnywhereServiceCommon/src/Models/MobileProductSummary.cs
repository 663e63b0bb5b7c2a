/*
 * Carries a product's summary under data-contract serialization: key, id, name, description,
 * image, groups, targeting lists and stock options. Every list starts empty when built with new,
 * and productRef, productID and rank differ from the property names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileProductSummary
{
    [DataMember]
    public string ClientKey { get; set; }

    [DataMember(Name = "productRef")]
    public string ProductKey { get; set; }

    [DataMember(Name = "productID")]
    public string ProductId { get; set; }

    [DataMember]
    public string ProductName { get; set; }

    [DataMember]
    public string ProductDesc { get; set; }

    [DataMember]
    public string ImageLink { get; set; }

    [DataMember]
    public List<string> ProductGroups { get; set; } = new();

    [DataMember]
    public bool FeaturedItem { get; set; }

    [DataMember]
    public bool DistrictWide { get; set; }

    /// <summary>
    /// Shares the rank wire name with MobileProductSort.SortOrder.
    /// </summary>
    [DataMember(Name = "rank")]
    public int SortOrder { get; set; }

    [DataMember]
    public List<string> Schools { get; set; } = new();

    [DataMember]
    public List<string> Grades { get; set; } = new();

    [DataMember]
    public List<string> Homerooms { get; set; } = new();

    /// <summary>
    /// Uses the same stock option type as MobileProduct.
    /// </summary>
    [DataMember]
    public List<MobileStockOption> StockOptions { get; set; } = new();
}
