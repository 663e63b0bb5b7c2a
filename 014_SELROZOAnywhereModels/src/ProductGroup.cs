/*
 * A product group: an ID and a display name.
 */
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class ProductGroup : Notifier
    {
        public string ProductGroupId { get; set; }

        public string ProductGroupName { get; set; }
    }
}
