/*
 * Collapses a set of date strings into sorted, formatted ranges of consecutive days. The public
 * overload parses each string with DateTime.Parse, groups the dates, and renders each group
 * through DateRange.ToString as "MMM dd, yyyy" or "start - end".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class DateHelpers
    {
        public static DateTime Today => DateTime.Today;

        public static List<string> GetDateRanges(this IEnumerable<string> dates, bool filter = false)
        {
            return GetDateRanges(dates.Select(DateTime.Parse).ToList(), filter).Select(arg => arg.ToString())
                                 .ToList();
        }

        private const string DateTimeFormat = "MMM dd, yyyy";

        /// <summary>
        /// Walks the sorted dates, opening a range at a date and extending it while the next date
        /// is the same day or the day after. For example, the 1st, 2nd, 2nd, 3rd and 5th of one
        /// month give two ranges: 1st to 3rd, and the 5th alone.
        /// </summary>
        private static List<DateRange> GetDateRanges(List<DateTime> dates, bool filter = false)
        {
            if (dates == null || !dates.Any())
            {
                return new List<DateRange>();
            }

            var result = new List<DateRange>();
            dates = dates.OrderBy(x => x.Date).ToList();
            DateRange dateRange = null;
            for (var listIndex = 0; listIndex < dates.Count; listIndex++)
            {
                if (dateRange == null)
                {
                    // With filter set, past dates are skipped only when opening a range; a range
                    // that starts today or later keeps extending.
                    if (filter && dates[listIndex].Date < DateTime.Now.Date)
                    {
                        continue;
                    }

                    dateRange = new DateRange {Start = dates[listIndex].Date};
                }

                if (listIndex != dates.Count - 1 && (dates[listIndex].Date.AddDays(1) == dates[listIndex + 1].Date ||
                                                     dates[listIndex].Date == dates[listIndex + 1].Date))
                {
                    continue;
                }

                dateRange.End = dates[listIndex].Date;
                result.Add(dateRange);
                dateRange = null;
            }

            return result;
        }

        private class DateRange
        {
            public DateTime Start { get; set; }
            public DateTime End { get; set; }

            public override string ToString()
            {
                // A one-day range prints its date once.
                return Start != End
                    ? string.Concat(Start.ToString(DateTimeFormat), " - ",
                        End.ToString(DateTimeFormat))
                    : Start.ToString(DateTimeFormat);
            }
        }
    }
}
