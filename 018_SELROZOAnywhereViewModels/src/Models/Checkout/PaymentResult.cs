/*
 * Pairs a printer PaymentInfo with the checkout it belongs to, plus a settable card key and change
 * amount.
 */
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
	public class PaymentResult
	{
		public PaymentResult(PaymentInfo info, SELROZO.Anywhere.Models.Checkout checkout)
		{
			Info = info;
			Checkout = checkout;
		}

		public PaymentInfo Info { get; }

		public SELROZO.Anywhere.Models.Checkout Checkout { get; }
		
		public string CcKey { get; set; }

		public decimal Change { get; set; }
	}
}
