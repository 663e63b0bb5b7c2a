/*
 * A payment method with one gateway key per card-present tender. The computed flags tell whether a
 * tender can be used by checking whether its gateway key is filled in.
 */
using System;
using AutoMapper.Configuration.Annotations;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class PaymentMethod : Notifier
    {
        public string PaymentMethodKey { get; set; }

        public string PaymentMethodName { get; set; }

        public string CardPresentCashGatewayKey { get; set; }

        public string CardPresentDiscoverGatewayKey { get; set; }

        public string CardPresentMastercardGatewayKey { get; set; }

        public string CardPresentVisaGatewayKey { get; set; }

        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// The Ignore attribute tells AutoMapper to skip these computed flags when mapping. A null
        /// or empty key means the tender is unsupported.
        /// </summary>
        [Ignore]
        public bool IsCashSupported => !string.IsNullOrEmpty(CardPresentCashGatewayKey);

        [Ignore]
        public bool IsCheckSupported => !string.IsNullOrEmpty(CardPresentCashGatewayKey);

        /// <summary>
        /// This is true only when the Visa gateway key holds some text. The Discover and Mastercard
        /// flags below follow the same rule with their own keys.
        /// </summary>
        [Ignore]
        public bool IsVisaSupported => !string.IsNullOrEmpty(CardPresentVisaGatewayKey);

        [Ignore]
        public bool IsDiscoverSupported => !string.IsNullOrEmpty(CardPresentDiscoverGatewayKey);

        [Ignore]
        public bool IsMastercardSupported => !string.IsNullOrEmpty(CardPresentMastercardGatewayKey);
    }
}
