/*
 * Holds a check's typed amount and number. Each set of Amount or CheckNumber calls OnChange, even
 * when the value is unchanged.
 */
using System;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CheckPayment
    {
        private decimal _amount;
        private string _amountString = string.Empty;
        private string _checkNumber = string.Empty;

        public string AmountString
        {
            get => _amountString;
            set
            {
                _amountString = value;
                // TryParse uses the current culture; text it cannot parse, including empty text,
                // leaves Amount at zero.
                if (decimal.TryParse(value, out var amount))
                {
                    Amount = amount;
                }
                else
                {
                    Amount = decimal.Zero;
                }
            }
        }

        public Action OnChange { get; set; }

        public decimal Amount
        {
            get => _amount;
            set
            {
                _amount = value;
                OnChange?.Invoke();
            }
        }

        public string CheckNumber
        {
            get => _checkNumber;
            set
            {
                _checkNumber = value;
                OnChange?.Invoke();
            }
        }

        /// <summary>
        /// Needs both a positive amount and a non-empty check number.
        /// </summary>
        public bool IsValid => Amount > decimal.Zero && !string.IsNullOrEmpty(CheckNumber);

        public string Image => "checkout_check";

        public string Description => $"Check #{CheckNumber}";
    }
}
