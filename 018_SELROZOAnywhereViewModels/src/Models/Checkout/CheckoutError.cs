/*
 * Describes a failed payment: a header defaulting to "Payment Failed", a message, an error type
 * and an optional AfterError action.
 */
using System;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CheckoutError : Notifier
    {
        public string Header { get; set; } = "Payment Failed";
        public string Message { get; set; }
        public PaymentErrorType ErrorType { get; set; }
        public Action AfterError { get; set; }
    }
}
