/*
 * Payment schedule for an invoice: key, frequency, payment mapping text, a custom-schedule flag,
 * and a list of dates held as strings that starts empty.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class InvoiceSchedule : Notifier
    {
        public string ScheduleKey { get; set; }

        public string ScheduleFrequency { get; set; }

        public string ScheduleMapPayments { get; set; }

        public bool IsCustomSchedule { get; set; }

        public IList<string> ScheduleDateList { get; set; } = new List<string>();
    }
}
