/*
 * Payment response for one order: date, key, merchant name, authorization, result, total, and
 * student and invoice keys, which start as empty lists.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobilePaymentResponseItem
    {
        /// <summary>
        /// Read through DateExactJsonConverter, so the order date comes back as UTC.
        /// </summary>
        [JsonConverter(typeof(DateExactJsonConverter))]
        public DateTime OrderDate { get; set; }

        public string OrderKey { get; set; }

        public string DbaName { get; set; }

        public string AuthorizationCode { get; set; }

        public MobileFundingResult Result { get; set; }

        public decimal Total { get; set; }

        public List<string> StudentKeys { get; set; } = new List<string>();

        public List<string> InvoiceKeys { get; set; } = new List<string>();
    }
}
