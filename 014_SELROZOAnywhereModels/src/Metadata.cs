/*
 * Carries paging information for a list result: the current page number, text for the previous,
 * current and next pages, and a total count.
 */
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "This Model shall conform to the Metadata Schema as Described in the Brightfield API Documentation.")]
    public class Metadata : Notifier
    {
        public int Page { get; set; }

        public string Prev { get; set; }

        public string Self { get; set; }

        public string Next { get; set; }

        public int Total { get; set; }
    }
}
