/*
 * Confirmation record for one funded order. It holds identifiers, merchant name, authorization
 * code, result, and decimal fee, tax and total, plus the client, student, invoice and product
 * keys.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileFundingConfirmationItem
    {
        public string CorrelationId { get; set; }
        public DateTime OrderDate { get; set; }
        public string OrderKey { get; set; }
        public string OrderId { get; set; }
        public string OrderGroupId { get; set; }
        public string DbaName { get; set; }
        public string AuthorizationCode { get; set; }
        /// <summary>
        /// Json.NET writes and reads GatewayTxnId under the name routingID.
        /// </summary>
        [JsonProperty("routingID")]
        public string GatewayTxnId { get; set; }
        public MobileFundingResult Result { get; set; }
        public decimal ProgramFee { get; set; }
        public decimal SalesTax { get; set; }
        public decimal Total { get; set; }
        public string ClientKey { get; set; }
        /// <summary>
        /// The three key lists start null when absent from the payload.
        /// </summary>
        public List<string> StudentKeys { get; set; }
        public List<string> InvoiceKeys { get; set; }
        public List<string> ProductRefs { get; set; }
        public string EmvIssuerResp { get; set; }
    }
}
