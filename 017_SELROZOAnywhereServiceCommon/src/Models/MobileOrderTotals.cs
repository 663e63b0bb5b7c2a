/*
 * Cash, check and credit card totals as a data contract; each member is serialized under its
 * property name.
 */
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract()]
    public class MobileOrderTotals
    {
        [DataMember]
        public decimal CashTotal { get; set; }

        [DataMember]
        public decimal CheckTotal { get; set; }

        [DataMember]
        public decimal CreditCardTotal { get; set; }
    }
}
