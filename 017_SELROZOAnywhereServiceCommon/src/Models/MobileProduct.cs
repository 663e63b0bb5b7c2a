/*
 * Describes a product exchanged through data-contract serialization, with its web-form fields,
 * stock options, pricing, school targeting and stock counts. Several members use wire names that
 * differ from their C# names, such as productRef for ProductKey. Equality and hashing rest only on
 * ProductKey, so two instances with the same non-empty key count as one product in generic sets
 * and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileProduct : IEquatable<MobileProduct>
{
    /// <summary>
    /// Serialized under the singular name webForm though it holds a list; starts empty when built
    /// with new.
    /// </summary>
    [DataMember(Name = "webForm")]
    public List<MobileWebForm> WebForms { get; set; } = new();

    [DataMember]
    public List<MobileStockOption> StockOptions { get; set; } = new();

    #region Equality Comparison

    /// <summary>
    /// Distinct instances are equal only when both share the same non-empty ProductKey by ordinal,
    /// case-sensitive comparison; all other fields are ignored. Example: keys "P1" and "P1" are
    /// equal, "P1" and "p1" are not, and two null keys are not.
    /// </summary>
    public bool Equals(MobileProduct other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;

        return !string.IsNullOrEmpty(ProductKey) && ProductKey.Equals(other.ProductKey);
    }

    /// <summary>
    /// Uses only ProductKey so equal products hash alike; a null key hashes to 0.
    /// </summary>
    public override int GetHashCode() => ProductKey?.GetHashCode() ?? 0;

    #endregion
    
    /// <summary>
    /// Equality and hashing rest on this key, so changing it while the product is in a hash set or
    /// used as a dictionary key leaves it unfindable.
    /// </summary>
    [DataMember(Name = "productRef")]
    public string ProductKey { get; set; }

    [DataMember(Name = "productID")]
    public string ProductId { get; set; }

    [DataMember]
    public string ClientKey { get; set; }

    [DataMember(Name = "storeID")]
    public string StoreId { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string ShortDesc { get; set; }

    [DataMember]
    public string Desc { get; set; }

    [DataMember]
    public string Status { get; set; }

    [DataMember]
    public string ImageLink { get; set; }

    [DataMember(Name = "paymentMethodRef")]
    public string PaymentMethodKey { get; set; }

    [DataMember]
    public string PromptStudentName { get; set; }

    [DataMember]
    public bool RefreshForStudent { get; set; }

    [DataMember]
    public double StandardPrice { get; set; }

    [DataMember]
    public bool AllowSetPrice { get; set; }

    [DataMember]
    public bool AllowSetQuantity { get; set; }

    [DataMember]
    public bool AllSchools { get; set; }

    [DataMember]
    public bool AnySchedule { get; set; }

    /// <summary>
    /// Unlike WebForms and StockOptions these lists have no initializer, so they stay null until
    /// assigned.
    /// </summary>
    [DataMember]
    public List<string> AttachedSchoolKeys { get; set; }

    [DataMember]
    public List<string> AttachedGrades { get; set; }

    [DataMember]
    public List<string> AttachedHomerooms { get; set; }

    [DataMember]
    public bool AllowLowBalanceSchedule { get; set; }

    [DataMember]
    public bool ApprovalRequired { get; set; }

    [DataMember]
    public decimal MinSetPrice { get; set; }

    [DataMember]
    public decimal MaxSetPrice { get; set; }

    [DataMember]
    public bool NotifySchool { get; set; }

    [DataMember]
    public bool AdjustBalance { get; set; }

    [DataMember]
    public bool Featured { get; set; }

    [DataMember]
    public bool Taxable { get; set; }

    [DataMember]
    public bool OneTimeOptions { get; set; }

    [DataMember]
    public string Instructions { get; set; }

    [DataMember]
    public DateTime? LastModifiedDate { get; set; }

    [DataMember]
    public int StockOnHold { get; set; }

    [DataMember]
    public int StockAvailable { get; set; }

    [DataMember]
    public bool Unlimited { get; set; }
    
    [DataMember]
    public int StockActiveCount { get; set; }

    [DataMember]
    public string StockBarcode { get; set; }

    [DataMember]
    public string RequiredProductName { get; set; }

    [DataMember]
    public string RequiredProductRef { get; set; }
}
