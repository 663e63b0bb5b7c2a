/*
 * Holds one purchasable option of a stock item. It stores the option's pricing, availability
 * window, eligibility list and barcode, and derives a display label and a barcode-change flag.
 */
using System;
using System.Collections.Generic;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class StockOption : Notifier
    {
        public string HistoricalStockOptionKey { get; set; }
        /// <summary>
        /// Option ID (not BasketOptionKey)
        /// </summary>
        public string StockOptionID { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public decimal PriceAdjustment { get; set; }
        public decimal SpecialPrice { get; set; }
        public string Barcode { get; set; }
        public int QuantityAvailable { get; set; }
        public bool QuantityUnlimited { get; set; }
        public DateTime LastModifiedDate { get; set; }

        public bool IsStandardOption { get; set; }
        public int SortOrder { get; set; }
        public DateTime AvailabilityStartDate { get; set; }
        public DateTime AvailabilityEndDate { get; set; }
        public IEnumerable<string> Eligibility { get; set; } = new List<string>();

        /// <summary>
        /// Builds the label from Name plus a space when Name is present, then SpecialPrice if it is
        /// non-zero or else Price, in currency format; Name "Large", SpecialPrice 0, Price 5 gives
        /// "Large ($5.00)" in a US culture.
        /// </summary>
        public string DisplayName =>
            $"{(string.IsNullOrEmpty(Name) ? "" : $"{Name} ")}({(SpecialPrice != 0 ? SpecialPrice : Price):C})";

        public string OriginalBarcode { get; set; }
        /// <summary>
        /// True when Barcode is null, or when it differs from OriginalBarcode; a null
        /// OriginalBarcode counts as an empty string.
        /// </summary>
        public bool BarcodeChanged => Barcode == null || !Barcode.Equals(OriginalBarcode ?? "");
    }
}
