/*
 * A lightweight product entry for lists and search. It holds display text, targeting lists, stock
 * options and an edit cache. Price, category text, group and search text are all derived from
 * those fields. Equality and hashing both use ProductKey alone, so the same product matches in
 * collections even when the other fields differ.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using AutoMapper.Configuration.Annotations;
using SELROZO.Anywhere.Core;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class ProductSummary : Notifier, IEquatable<ProductSummary>
    {
        /// <summary>
        /// This public field, and the cache below it, are marked Ignore, so AutoMapper leaves them
        /// alone when mapping.
        /// </summary>
        [Ignore]
        public bool IsEditingProduct;

        [Ignore]
        public ProductEditingCache ProductEditCache;

        public string ClientKey { get; set; }

        public string ProductKey { get; set; }

        public string ProductName { get; set; }

        public string ProductDesc { get; set; }

        public bool FeaturedItem { get; set; }

        public bool DistrictWide { get; set; }

        public ImageSource ImageSource { get; set; }

        [Ignore]
        public bool HasImageSource => ImageSource == null || ImageSource.IsEmpty;

        public string ImagePath { get; set; }

        public List<string> ProductGroups { get; set; } = new List<string>();

        public List<string> Schools { get; set; } = new List<string>();

        public List<string> Grades { get; set; } = new List<string>();

        public List<string> Homerooms { get; set; } = new List<string>();

        public int SortOrder { get; set; }

        public List<StockOption> StockOptions { get; set; } = new List<StockOption>();

        /// <summary>
        /// Only standard options with a non-empty barcode count here. A null option list gives
        /// false.
        /// </summary>
        [Ignore]
        public bool HasBarcode =>
            StockOptions?.Any(x => x.IsStandardOption && !string.IsNullOrEmpty(x.Barcode)) ?? false;

        /// <summary>
        /// The price is taken from the first stock option. With no options it is zero.
        /// </summary>
        public decimal Price => StockOptions.Any() ? StockOptions[0].Price : decimal.Zero;

        /// <summary>
        /// The category text depends on the number of groups. One group such as "Snacks" shows that
        /// name, two or more show "Multiple Groups", and none gives an empty string.
        /// </summary>
        public string Categories =>
            ProductGroups.Count switch
            {
                > 1 => "Multiple Groups",
                1 => ProductGroups[0],
                _ => string.Empty
            };

        public string Group => FeaturedItem ? "Featured" : "Products";

        /// <summary>
        /// For example, the name "Hoodie" with the key "P1" gives "Hoodie, (P1)".
        /// </summary>
        [Ignore]
        public string SearchDisplay => ProductName + ", (" + ProductKey + ")";

        public override bool Equals(object obj)
        {
            return Equals(obj as ProductSummary);
        }

        /// <summary>
        /// A summary with a null ProductKey equals nothing, not even itself. A null argument is
        /// compared as an empty key.
        /// </summary>
        public bool Equals(ProductSummary other)
        {
            return ProductKey?.Equals(other?.ProductKey ?? string.Empty) ?? false;
        }

        /// <summary>
        /// The hash uses the same single field as Equals, which keeps equal summaries in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ProductKey);
        }
    }

    /// <summary>
    /// Holds the choices made while a product is being edited: the student, the stock option, form
    /// answers, quantity and price.
    /// </summary>
    public class ProductEditingCache
    {
        public Student SelectedStudent;
        public StockOption SelectedStockOption;
        public Dictionary<string, string> FormFields { get; set; } = new Dictionary<string, string>();
        public int Quantity;
        public decimal Price;
    }
}
