/*
 * Pays invoices in one request, carrying a dictionary of decimal amounts keyed by string and
 * marked with the "fundingDetails" name. Payment method details, app version and device
 * description go with it. The result type in both IReturn forms is a sequence of
 * MobilePaymentResponseItem, paired with ResponseMessage in the second.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;

    [Route("mobilepay/3.0/invoices/payments", false)]
    public class CreateInvoicePaymentRequest : IReturn<IEnumerable<MobilePaymentResponseItem>>, IReturn<IEnumerable<MobilePaymentResponseItem>, ResponseMessage>
    {
        [DataMember(Name = "fundingDetails")]
        public Dictionary<string, decimal> InvoicePaymentDetails { get; set; }

        [DataMember(Name = "paymentMethodDetails")]
        public MobilePaymentDetails PaymentMethodDetails { get; set; }

        [DataMember(Name = "appVersion")]
        public string AppVersion { get; set; }

        [DataMember(Name = "deviceDesc")]
        public string DeviceDesc { get; set; }
    }
}
