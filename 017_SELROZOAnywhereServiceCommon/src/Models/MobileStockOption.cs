/*
 * Describes one stock option of a product: ids, title, name, price and adjustment, barcode,
 * available quantity or unlimited flag, sort order, availability window and eligibility, for
 * data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileStockOption
{
    [DataMember]
    public string HistoricalStockOptionKey { get; set; }

    [DataMember]
    public string StockOptionID { get; set; }

    [DataMember(Name = "stockOptionTitle")]
    public string Title { get; set; }

    [DataMember(Name = "stockOptionName")]
    public string Name { get; set; }

    /// <summary>
    /// Price and adjustment travel as stockOptionPrice and stockOptionPriceAdjustment and are
    /// stored separately.
    /// </summary>
    [DataMember(Name = "stockOptionPrice")]
    public decimal Price { get; set; }

    [DataMember(Name = "stockOptionPriceAdjustment")]
    public decimal PriceAdjustment { get; set; }

    [DataMember]
    public string Barcode { get; set; }

    [DataMember]
    public int QuantityAvailable { get; set; }

    [DataMember]
    public bool QuantityUnlimited { get; set; }

    [DataMember]
    public int SortOrder { get; set; }

    [DataMember]
    public bool IsStandardOption { get; set; }

    /// <summary>
    /// Non-nullable dates, so an unset start or end reads as DateTime.MinValue.
    /// </summary>
    [DataMember]
    public DateTime AvailabilityStartDate { get; set; }

    [DataMember]
    public DateTime AvailabilityEndDate { get; set; }

    [DataMember]
    public DateTime LastModifiedDate { get; set; }

    /// <summary>
    /// Starts as an empty list when built with new; anything enumerable can be assigned.
    /// </summary>
    [DataMember]
    public IEnumerable<string> Eligibility { get; set; } = new List<string>();
}
