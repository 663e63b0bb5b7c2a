namespace SELROZO.Anywhere.Service.Common.Models
{
    /// <summary>
    /// Class MobileMetadata
    /// </summary>
    public class MobileMetadata
    {
        /// <summary>
        /// Gets or sets the page number.
        /// </summary>
        /// <value>The page.</value>
        public int Page { get; set; }

        /// <summary>
        /// Gets or sets the previous page.
        /// </summary>
        /// <value>The prev.</value>
        public string Prev { get; set; }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The self.</value>
        public string Self { get; set; }

        /// <summary>
        /// Gets or sets the next page.
        /// </summary>
        /// <value>The next.</value>
        public string Next { get; set; }

        /// <summary>
        /// Gets or sets the total number of pages.
        /// </summary>
        /// <value>The total.</value>
        public int Total { get; set; }
    }
}
