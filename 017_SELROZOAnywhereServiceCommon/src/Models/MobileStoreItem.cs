/*
 * Represents one line of a store order: product, quantity, unit price, stock option and student,
 * plus form-field answers keyed by string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract]
    public class MobileStoreItem
    {
        [DataMember(Name = "productRef")]
        public string ProductKey { get; set; }
        [DataMember(Name = "quantity")]
        public int Quantity { get; set; }
        [DataMember(Name = "unitPrice")]
        public decimal UnitPrice { get; set; }
        [DataMember(Name = "stockOptionID")]
        public string StockOptionID { get; set; }
        [DataMember(Name = "studentKey")]
        public string StudentKey { get; set; }
        /// <summary>
        /// Starts empty when built with new, so answers can be added without a null check.
        /// </summary>
        [DataMember(Name = "formFields")]
        public Dictionary<string, string> FormFields { get; set; } = new();
    }
}
