/*
 * Payment schedule for an invoice: key, frequency, payment mapping and a custom flag.
 * ScheduleDateList holds dates as strings and starts empty.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileInvoiceSchedule
    {
        public string ScheduleKey { get; set; }
        public string ScheduleFrequency { get; set; }

        public IEnumerable<string> ScheduleDateList { get; set; } = new List<string>();

        public string ScheduleMapPayments { get; set; }

        public bool IsCustomSchedule { get; set; }
    }
}
