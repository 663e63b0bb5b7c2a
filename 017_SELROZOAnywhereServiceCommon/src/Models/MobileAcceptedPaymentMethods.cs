/*
 * Flags for which payment kinds are accepted. IsAnyPaymentMethodAccepted is set on its own and is
 * not computed from the other six flags.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileAcceptedPaymentMethods
    {
        public bool IsVisaAccepted { get; set; }

        public bool IsDiscoverAccepted { get; set; }

        public bool IsMasterCardAccepted { get; set; }

        public bool IsAmexCardAccepted { get; set; }

        public bool IsCashAccepted { get; set; }

        public bool IsCheckAccepted { get; set; }

        public bool IsAnyPaymentMethodAccepted { get; set; }
    }
}
