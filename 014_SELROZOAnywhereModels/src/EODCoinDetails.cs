/*
 * One coin denomination in an end-of-day cash count. CoinValue is the coin's value in dollars and
 * CoinCount is how many were counted. Setting either re-announces some of the values derived from
 * it. Two lookups turn the value into a display label and a name string.
 */
using System;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class EODCoinDetails: Notifier
    {
        decimal _coinValue;

        public decimal CoinValue 
        {
            get => _coinValue;
            set
            {
                SetProperty(ref _coinValue, value);
                // Only CoinLabelText is re-announced on a value change. CoinAmount is re-announced
                // when the count changes.
                RaisePropertyChanged(() => CoinLabelText);
            }
        }

        int _coinCount;
        public int CoinCount 
        {
            get => _coinCount;
            set
            {
                // A count change re-announces the amount and both icon flags.
                SetProperty(ref _coinCount, value);
                RaisePropertyChanged(() => CoinAmount);
                RaisePropertyChanged(() => CoinsDecrementIcon);
                RaisePropertyChanged(() => CoinsClearIcon);
            }
        }

        /// <summary>
        /// Uses the same thresholds as bills: decrement above one, clear at exactly one, neither at
        /// zero.
        /// </summary>
        public bool CoinsDecrementIcon => CoinCount > 1;

        public bool CoinsClearIcon => CoinCount == 1;

        /// <summary>
        /// Decimal arithmetic keeps cents exact. For example, 0.25 x 7 = 1.75 with no binary
        /// rounding error.
        /// </summary>
        public decimal CoinAmount => CoinValue * CoinCount;

        public string CoinLabelText
        {
            get
            {
                string text = string.Empty;
                // Each case matches through its when guard by decimal equality. Decimal equality
                // ignores scale, so a value of 0.1M matches the 0.10M case. Any value not listed
                // leaves the text empty.
                switch (CoinValue)
                {
                    case decimal _ when CoinValue == 0.01M:
                        text = "$0.01 Coins (Pennies)";
                        break;
                    case decimal _ when CoinValue == 0.05M:
                        text = "$0.05 Coins (Nickels)";
                        break;
                    case decimal _ when CoinValue == 0.10M:
                        text = "$0.10 Coins (Dimes)";
                        break;
                    case decimal _ when CoinValue == 0.25M:
                        text = "$0.25 Coins (Quarters)";
                        break;
                    case decimal _ when CoinValue == 0.50M:
                        text = "$0.50 Coins (Half Dollars)";
                        break;
                    case decimal _ when CoinValue == 1.00M:
                        text = "$1.00 Coins (Dollar Coins)";
                        break;
                }
                return text;
            }
        }

        public string CoinCurrencyNameText
        {
            get
            {
                // Uses the same six values as the label lookup but returns a name string.
                // Unmatched values give an empty string.
                string coinCurrencyName = string.Empty;
                switch (CoinValue)
                {
                    case decimal _ when CoinValue == 0.01M:
                        coinCurrencyName = "Penny";
                        break;
                    case decimal _ when CoinValue == 0.05M:
                        coinCurrencyName = "Nickel";
                        break;
                    case decimal _ when CoinValue == 0.10M:
                        coinCurrencyName = "Dime";
                        break;
                    case decimal _ when CoinValue == 0.25M:
                        coinCurrencyName = "Quarter";
                        break;
                    case decimal _ when CoinValue == 0.50M:
                        coinCurrencyName = "HalfDollar";
                        break;
                    case decimal _ when CoinValue == 1.00M:
                        coinCurrencyName = "OneDollarCoin";
                        break;
                }
                return coinCurrencyName;
            }
        }
    }
}
