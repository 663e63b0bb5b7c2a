/*
 * Reports a refund outcome: numeric result, message, type and a single payment.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileRefundOrderResult
    {
        public int Result { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public MobilePayment Payments { get; set; }
    }
}
