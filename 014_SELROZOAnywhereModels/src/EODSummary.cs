/*
 * End-of-day reconciliation figures for a user: totals by payment type, a short amount, the grand
 * total, the deposit and notes, each set through SetProperty. Unlike EODAmountCount, GrandTotal
 * here is a stored value that is not recomputed from the three totals, so whoever fills the object
 * must supply it.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class EODSummary: Notifier
    {
        /// <summary>
        /// UserId is a plain auto-property and is not routed through SetProperty.
        /// </summary>
        public string UserId { get; set; }

        decimal _creditTotal;
        public decimal CreditTotal
        {
            get => _creditTotal;
            set => SetProperty(ref _creditTotal, value);
        }

        decimal _checkTotal;
        public decimal CheckTotal
        {
            get => _checkTotal;
            set => SetProperty(ref _checkTotal, value);
        }

        decimal _cashTotal;
        public decimal CashTotal
        {
            get => _cashTotal;
            set => SetProperty(ref _cashTotal, value);
        }

        /// <summary>
        /// Stored as given; no calculation or sign rule for the shortfall lives in this class.
        /// </summary>
        decimal _shortAmount;
        public decimal ShortAmount
        {
            get => _shortAmount;
            set => SetProperty(ref _shortAmount, value);
        }

        decimal _grandTotal;
        public decimal GrandTotal
        {
            get => _grandTotal;
            set => SetProperty(ref _grandTotal, value);
        }

        /// <summary>
        /// Stored independently of GrandTotal, with no link between the two here.
        /// </summary>
        decimal _totalDeposit;
        public decimal TotalDeposit
        {
            get => _totalDeposit;
            set => SetProperty(ref _totalDeposit, value);
        }

        string _notes;
        public string Notes
        {
            get => _notes;
            set => SetProperty(ref _notes, value);
        }

    }
}
