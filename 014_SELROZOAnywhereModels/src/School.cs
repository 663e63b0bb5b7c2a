/*
 * A school with a name, ID and number. Two derived strings, for display and for tagging sales,
 * switch on whether SchoolID is present.
 */
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "This Model shall conform to the School Schema as Described in the Brightfield API Documentation.")]
    public class School : Notifier
    {
        public string SchoolName { get; set; }

        public string SchoolID { get; set; }

        public string SchoolNumber { get; set; }

        /// <summary>
        /// With no SchoolID only the name is shown. Otherwise the name and number are joined, so
        /// "North" and "12" give "North - 12".
        /// </summary>
        public string SalesTagDisplayText => SchoolID == null ? SchoolName : $"{SchoolName} - {SchoolNumber}";

        /// <summary>
        /// This uses the same rule as the display text, but with an ID present it yields just the
        /// school number.
        /// </summary>
        public string SalesTag => SchoolID == null ? SchoolName : SchoolNumber;
    }
}
