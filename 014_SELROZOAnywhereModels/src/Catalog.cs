/*
 * Container for a product list and its metadata. Both default to empty instances, so a new Catalog
 * never starts with null for either.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class Catalog : Notifier
    {
        public IEnumerable<ProductSummary> Products { get; set; } = new List<ProductSummary>();

        public Metadata Metadata { get; set; } = new Metadata();
    }
}
