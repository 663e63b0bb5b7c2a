/*
 * Asks the server to refund a payment. PaymentId goes in the route, and the items, full-amount
 * flag, reason and admin credentials are DataMember-marked properties.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/payments/by-id/{PaymentId}/refund")]
    public class PostRefundRequest: IReturn<RefundResponse,ResponseBase>
    {
        /// <summary>
        /// Excluded from the body because it only fills the {PaymentId} route segment.
        /// </summary>
        [JsonIgnore]
        public string PaymentId { get; set; }

        [DataMember(Name= "refundItems")]
        public IEnumerable<MobileRefundItem> RefundItems { get; set; }

        /// <summary>
        /// RefundFullAmount and RefundItems are separate fields, and this class does not relate one
        /// to the other.
        /// </summary>
        [DataMember(Name = "refundFullAmount")]
        public bool RefundFullAmount { get; set; }

        [DataMember(Name = "refundReason")]
        public string RefundReason { get; set; }

        [DataMember(Name = "adminUserName")]
        public string AdminUserName { get; set; }

        [DataMember(Name = "adminPassword")]
        public string AdminPassword { get; set; }
    }
}
