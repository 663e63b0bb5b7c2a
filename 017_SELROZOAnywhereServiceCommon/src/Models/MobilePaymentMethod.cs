using System;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    // payment methods attached to a product
    [DataContract()]
    public class MobilePaymentMethod
    {
        // PaymentMethodKey
        [DataMember(Name = "paymentMethodKey")]
        public string PaymentMethodKey { get; set; }

        // PaymentMethodName
        [DataMember(Name = "paymentMethodName")]
        public string PaymentMethodName { get; set; }

        // CardPresentCashGatewayKey
        [DataMember(Name = "cardPresentCashGatewayKey")]
        public string CardPresentCashGatewayKey { get; set; }

        // CardPresentDiscoverGatewayKey
        [DataMember(Name = "cardPresentDiscoverGatewayKey")]
        public string CardPresentDiscoverGatewayKey { get; set; }

        // CardPresentMastercardGatewayKey
        [DataMember(Name = "cardPresentMastercardGatewayKey")]
        public string CardPresentMastercardGatewayKey { get; set; }

        // CardPresentVisaGatewayKey
        [DataMember(Name = "cardPresentVisaGatewayKey")]
        public string CardPresentVisaGatewayKey { get; set; }

        /// <summary>
        /// Returns Last modified date of PaymentMethodBase
        /// </summary>
        [DataMember(Name = "lastModifiedDate")]
        public DateTime? LastModifiedDate { get;set; }
    }
}
