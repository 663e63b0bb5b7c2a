/*
 * An invoice made up of several line items. The totals and the partial-payment flag are not
 * stored. They are recomputed from InvoiceItemDetails on every read, so they always match the
 * current list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class MultiLineInvoice : Notifier
    {
        public List<Invoice> InvoiceItemDetails { get; set; }

        public string InvoiceKey { get; set; }

        public string InvoiceID { get; set; }

        public string ClientKey { get; set; }

        public DateTime? NextPaymentDate { get; set; }

        public decimal NextPaymentAmount { get; set; }

        /// <summary>
        /// Adds up each line's payments. For example, lines with 10.00 and 5.50 paid give 15.50.
        /// </summary>
        public decimal TotalPayments
        {
            get
            {
                var sum = 0.00m;
                foreach (var item in InvoiceItemDetails)
                {
                    sum += item.InvoiceItemTotalPayments;
                }

                return sum;
            }
        }

        /// <summary>
        /// Adds up the line prices in the same way. For example, prices of 20.00 and 30.00 give
        /// 50.00.
        /// </summary>
        public decimal InvoiceAmount
        {
            get
            {
                var sum = 0.00m;
                foreach (var item in InvoiceItemDetails)
                {
                    sum += item.InvoiceItemPrice;
                }

                return sum;
            }
        }

        /// <summary>
        /// True as soon as any single line allows partial payment. It is false when there are no
        /// lines.
        /// </summary>
        public bool AllowPartialPayments => InvoiceItemDetails.Any(i => i.AllowPartialPayments);

        public InvoiceSchedule InvoiceSchedule { get; set; }
    }
}
