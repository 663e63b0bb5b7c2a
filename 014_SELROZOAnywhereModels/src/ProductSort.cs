/*
 * Pairs a product key with its position in a sort order.
 */
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class ProductSort : Notifier
    {
        public string ProductKey { get; set; }

        public int SortOrder { get; set; }
    }
}
