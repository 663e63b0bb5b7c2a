using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public  class MobileMultiLineInvoice
    {
        [DataMember]
        public List<MobileInvoice> InvoiceItemDetails { get; set; }

        /// <summary>
        /// Gets or sets the invoice schedules.
        /// </summary>
        /// <value>The invoice schedule list.</value>
        [DataMember]
        public MobileInvoiceSchedule InvoiceSchedule { get; set; }

        /// <summary>
        /// Gets or sets the invoice key.
        /// </summary>
        /// <value>The invoice key.</value>
        [DataMember]
        public string InvoiceKey { get; set; }

        /// <summary>
        /// Gets or sets the Invoice ID.
        /// </summary>
        /// <value>The Invoice ID.</value>
        [DataMember]
        public string InvoiceID { get; set; }

        [DataMember]
        public string ClientKey { get; set; }

        [DataMember]
        public DateTime? NextPaymentDate { get; set; }

        [DataMember]
        public decimal NextPaymentAmount { get; set; }
    }
}
