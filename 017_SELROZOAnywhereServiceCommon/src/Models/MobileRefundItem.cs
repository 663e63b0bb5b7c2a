/*
 * Names one item to refund by its reference, sent as itemRef.
 */
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileRefundItem
    {
        [DataMember(Name = "itemRef")]
        public string ItemRef { get; set; }
    }
}
