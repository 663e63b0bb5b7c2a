using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    /// <summary>
    /// Class MobileCatalog
    /// </summary>
    public class MobileCatalog
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public IEnumerable<MobileProductSummary> Products { get; set; } = new List<MobileProductSummary>();

        /// <summary>
        /// Gets the metadata.
        /// </summary>
        /// <value>The metadata.</value>
        public MobileMetadata Metadata { get; set; } = new MobileMetadata();
    }
}
