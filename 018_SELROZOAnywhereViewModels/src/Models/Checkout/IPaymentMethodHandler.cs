/*
 * Exposes the accepted payment methods, the methods offered, a command that receives the chosen
 * PaymentMethod, the amount, and flags for Australia and for hiding.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface IPaymentMethodHandler
    {
        AcceptedPaymentMethods AcceptedPaymentMethods { get; }

        IEnumerable<PaymentMethod> Payment { get; }

        ICommand<PaymentMethod> PaymentSelectionCommand { get; }

        decimal Amount { get; }

        bool IsAustralia { get; }

        bool Hide { get; }
    }
}
