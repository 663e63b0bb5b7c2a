/*
 * Payment subtotal lines in the standard envelope, starting as an empty list instead of null.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;


namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetPaymentSubtotalResponse : ResponseBase
    {
        public IEnumerable<MobilePaymentSubTotal> Items { get; set; } = new List<MobilePaymentSubTotal>();
    }
}
