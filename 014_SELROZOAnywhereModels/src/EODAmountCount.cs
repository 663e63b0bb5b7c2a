/*
 * End-of-day payment totals for one user, with the check and credit card lines behind them.
 * GrandTotal is computed from credit, check and cash. CheckDetails and CreditCardDetails hold
 * per-item amounts, each with an IsActive flag.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class EODAmountCount:Notifier
    {
        public string UserId { get; set; }

        public decimal CreditTotal { get; set; }

        public decimal CheckTotal { get; set; }

        public string CheckTotalText
        {

            get
            {
                // Zero shows "Open Reconciliation" instead of an amount. Otherwise the value gets
                // two decimals and a dollar prefix, so 12.5 becomes "$12.50".
                return CheckTotal != 0 ? $"${string.Format("{0:0.00}", CheckTotal)}" : "Open Reconciliation";
            }

        }

        decimal _cashTotal;
        public decimal CashTotal
        {
            get => _cashTotal;
            set
            {
                SetProperty(ref _cashTotal, value);
                // GrandTotal is computed, so it is re-announced by hand after cash changes.
                // CreditTotal and CheckTotal are auto-properties and trigger no re-announce.
                RaisePropertyChanged(() => GrandTotal);
            }
        }
        /// <summary>
        /// Example: credit 40 + check 10 + cash 5.25 = 55.25.
        /// </summary>
        public decimal GrandTotal => CreditTotal + CheckTotal + CashTotal;

        List<CheckDetails> _checkDetails;
        public List<CheckDetails> CheckDetails
        {
            get => _checkDetails;
            set => SetProperty(ref _checkDetails, value);
        }

        List<CreditCardDetails> _creditCardDetails;
        public List<CreditCardDetails> CreditCardDetails
        {
            get => _creditCardDetails;
            set => SetProperty(ref _creditCardDetails, value);
        }
    }

    public class CheckDetails : Notifier
    {
        public string CheckNumber { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Check lines start inactive because a bool defaults to false.
        /// </summary>
        private bool _isActive;
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }
    }

    public class CreditCardDetails : Notifier
    {
        public string CardNumber { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Card lines start active, unlike check lines.
        /// </summary>
        private bool _isActive = true;

        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }
    }

}
