/*
 * Holds which payment methods are accepted and exposes them as a parameter under a fixed key. Card
 * brands, cash and check each have their own flag, and IsAnyPaymentMethodAccepted acts as a master
 * switch for the credit card check.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Models
{
    public class AcceptedPaymentMethods : Notifier, IParameter
    {
        public const string ParameterKey = "AcceptedPaymentMethods";

        public bool IsVisaAccepted { get; set; }

        public bool IsDiscoverAccepted { get; set; }

        public bool IsMasterCardAccepted { get; set; }

        public bool IsAmexCardAccepted { get; set; }

        public bool IsCashAccepted { get; set; }

        public bool IsCheckAccepted { get; set; }

        public bool IsAnyPaymentMethodAccepted { get; set; }

        /// <summary>
        /// Credit cards count as accepted only when the master switch is on and at least one card
        /// brand is on. For example, Visa on with the master off gives false. Cash and check do not
        /// affect this value.
        /// </summary>
        public bool IsCreditCardAccepted => IsAnyPaymentMethodAccepted &&
            (IsVisaAccepted || IsDiscoverAccepted || IsMasterCardAccepted || IsAmexCardAccepted);

        /// <summary>
        /// Every instance reports the same constant, so the parameter key does not depend on the
        /// flags.
        /// </summary>
        public string Key => ParameterKey;
    }
}
