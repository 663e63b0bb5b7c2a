/*
 * A payment subtotal record carrying user, date, operator, payment code and device, with count,
 * total, check details and taxable and non-taxable sales figures. Count and all totals are stored
 * as set, and none is computed here.
 */
using SELROZO.Anywhere.Models;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract()]
    public class MobilePaymentSubTotal
    {
        [DataMember]
        public string User { get; set; }

        [DataMember]
        public DateTime PaymentDate { get; set; }

        [DataMember]
        public string Operator { get; set; }

        [DataMember]
        public string PaymentCode { get; set; }

        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public decimal Total { get; set; }

        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        [DataMember]
        public List<MobileCheckDetail> MobileCheckDetail { get; set; }

        [DataMember]
        public decimal TaxableSales { get; set; }

        [DataMember]
        public decimal NonTaxableSales { get; set; }

        [DataMember]
        public decimal TotalSalesBeforeTax { get; set; }

        [DataMember]
        public decimal SalesTax { get; set; }

        /// <summary>
        /// With no Name on any DataMember, the property name is used on the wire, including the
        /// lower-case w here.
        /// </summary>
        [DataMember]
        public decimal TotalSaleswithTax { get; set; }

    }
}
