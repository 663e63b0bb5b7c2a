/*
 * One scheduled installment; the receipt designs print a notice whenever at least one exists.
 */
using System;

namespace CALNOREN.Payments.Printers.Common.Models
{
    public class InstallmentItem
    {
        public string InvoiceName { get; set; }

        public DateTime InstallmentDueDate { get; set; }

        public decimal InstallmentAmount { get; set; }
    }
}
