/*
 * One bill denomination in an end-of-day cash count. BillValue is the bill's face value in whole
 * dollars and BillCount is how many were counted. Changing the count re-announces the derived
 * amount and the two icon flags.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class EODBillDetails: Notifier
    {
        public int BillValue { get; set; }

        int _billCount;
        public int BillCount
        {
            get => _billCount;
            set
            {
                // BillValue is a plain auto-property, so only count changes trigger these
                // notifications.
                SetProperty(ref _billCount, value);
                RaisePropertyChanged(() => BillAmount);
                RaisePropertyChanged(() => BillsDecrementIcon);
                RaisePropertyChanged(() => BillsClearIcon);
            }
        }
            

        /// <summary>
        /// The int product is computed first and then widened to decimal. For example, 20 x 7 =
        /// 140.
        /// </summary>
        public decimal BillAmount => BillValue * BillCount;

        /// <summary>
        /// The decrement icon shows when the count is above one. At exactly one the clear icon
        /// shows instead, and at zero or below neither shows.
        /// </summary>
        public bool BillsDecrementIcon => BillCount > 1;

        public bool BillsClearIcon => BillCount == 1;

        /// <summary>
        /// Maps the face value to a name string. Any value other than 1, 2, 5, 10, 20, 50 or 100
        /// yields an empty string.
        /// </summary>
        public string BillCurrencyNameText
        {
            get
            {
                string billCurrencyName = string.Empty;
                switch (BillValue)
                {
                    case 1:
                        billCurrencyName = "OneDollar";
                        break;
                    case 2:
                        billCurrencyName = "TwoDollar";
                        break;
                    case 5:
                        billCurrencyName = "FiveDollar";
                        break;
                    case 10:
                        billCurrencyName = "TenDollar";
                        break;
                    case 20:
                        billCurrencyName = "TwentyDollar";
                        break;
                    case 50:
                        billCurrencyName = "FiftyDollar";
                        break;
                    case 100:
                        billCurrencyName = "HundredDollar";
                        break;
                }
                return billCurrencyName;
            }
        }
    }
}
