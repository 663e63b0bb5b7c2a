/*
 * Refund reply as a data contract with lowercase member names and the refunded payment as item.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Runtime.Serialization;


namespace SELROZO.Anywhere.Service.ResponseModels
{
    [DataContract]
    public class RefundResponse : ResponseBase
    {
        /// <summary>
        /// Result and Message here hide ResponseBase's same-named properties, so these are the ones
        /// the contract names.
        /// </summary>
        [DataMember(Name = "result")]
        public int Result { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "item")]
        public MobilePayment Item { get; set; }
    }
}
