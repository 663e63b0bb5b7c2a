/*
 * Requests payment subtotals filtered by start date, status, shift key, store scope and device
 * name, all as QueryString keys.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/payments/subtotal", false)]
    public class GetPaymentSubtotalsRequest : Return<GetPaymentSubtotalResponse>
    {
        [QueryString("createdDateStart")]
        public string CreatedDateStart { get; set; }

        /// <summary>
        /// Defaults to "authorized", and AllStores defaults to true, so a new request carries
        /// status authorized and allStores true unless these are overridden.
        /// </summary>
        [QueryString("paymentstatus")]
        public string Paymentstatus { get; set; } = "authorized";

        [QueryString("shiftKey")]
        public string ShiftKey { get; set; }

        [QueryString("allStores")]
        public bool AllStores { get; set; } = true;

        [QueryString("deviceName")]
        public string DeviceName { get; set; }
    }
}
