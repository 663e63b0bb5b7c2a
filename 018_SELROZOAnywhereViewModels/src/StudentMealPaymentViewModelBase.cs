/*
 * Shared logic for choosing a meal payment amount. Initialize turns the district's configured
 * amounts into selectable tiles plus one custom tile with Index -1, and the commands keep tile
 * selection, OtherAmount and FundAmount in step. Tapping a fixed tile toggles it and sets
 * FundAmount to that amount rounded up, while focusing or editing the custom entry selects the
 * custom tile and copies OtherAmount into FundAmount. The color properties show whether
 * OtherAmount lies within the district's min and max, and the size properties lay out the tile
 * grid by device idiom and orientation. Subclasses supply TicketCommand, which reads FundAmount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using DeviceOrientation = SELROZO.Anywhere.Common.DeviceOrientation;

namespace SELROZO.Anywhere.ViewModels
{
    public abstract class StudentMealPaymentViewModelBase : ViewModelBase
    {
        #region Colors

        private readonly Color OtherAmountBGColorTransparent = Color.Transparent;
        private readonly Color OtherAmountBGColorGreen = Color.FromHex("#34C759");
        private readonly Color OtherAmountTextColorBlack = Color.Black;
        private readonly Color OtherAmountTextColorWhite = Color.White;
        private readonly Color OtherAmountBorderColorGray = Color.LightGray;
        private readonly Color OtherAmountBorderColorRed = Color.FromHex("#ef3921");
        #endregion
        #region Private Member Variables

        private decimal _fundAmount;
        private decimal _otherAmount;
        private IList<IMealAmount> _mealAmounts;
        private ViewType _viewType;
        private bool _minMaxVisible;
        private int _otherAmountCursorPosition;
        private ICommand _amountTappedCommand;
        private ICommand _otherAmountChangedCommand;
        private ICommand _otherAmountFocusedCommand;
        private ICommand _deviceOrientationChangedCommand;
        
        #endregion

        #region Properties

        public Student Student { get; set; }

        public abstract IAsyncCommand TicketCommand { get; }

        public Dictionary<string, string> PaymentAmounts
        {
            get
            {
                var amounts = new Dictionary<string, string>();

                // Each amount is rounded up and keyed by its whole-number string; amounts rounding
                // to the same key keep only the first, so 4.25 and 5 both become "5".
                AppSession?.CurrentDistrict?.MealPaymentModel?.Amounts?.ForEach(a =>
                {
                    var intAmt = Math.Ceiling(a).ToString();
                    var strAmt = intAmt.ToCurrency(true);

                    if (!amounts.ContainsKey(intAmt))
                        amounts.Add(intAmt, strAmt);
                });

                return amounts;
            }
        }

        public Color OtherAmountBGColor
        {
            get
            {
                // Green with white text only for a nonzero OtherAmount inside MinAmount to
                // MaxAmount; with the model missing both bounds are 0, so any nonzero amount stays
                // transparent.
                if (OtherAmount.Equals(0) || OtherAmount < MinAmount || OtherAmount > MaxAmount)
                    return OtherAmountBGColorTransparent;

                return OtherAmountBGColorGreen;
            }
        }
        
        public Color OtherAmountTextColor
        {
            get
            {
                if (OtherAmount.Equals(0) || OtherAmount < MinAmount || OtherAmount > MaxAmount)
                    return OtherAmountTextColorBlack;

                return OtherAmountTextColorWhite;
            }
        }
        
        public Color OtherAmountBorderColor
        {
            get
            {
                // Red only for a nonzero amount outside the range; an empty entry keeps the gray
                // border.
                if (OtherAmount.Equals(0) || (OtherAmount >= MinAmount && OtherAmount <= MaxAmount))
                    return OtherAmountBorderColorGray;

                return OtherAmountBorderColorRed;
            }
        }
        
        public decimal OtherAmount
        {
            get => _otherAmount;
            set
            {
                // The three color getters depend on OtherAmount, so each is re-raised after it
                // changes.
                SetProperty(ref _otherAmount, value);
                RaisePropertyChanged(nameof(OtherAmountBGColor));
                RaisePropertyChanged(nameof(OtherAmountTextColor));
                RaisePropertyChanged(nameof(OtherAmountBorderColor));
            }
        }

        public decimal FundAmount
        {
            get => _fundAmount;
            set => SetProperty(ref _fundAmount, value);
        }

        /// <summary>
        /// Both bounds fall back to 0 when the session, district or meal payment model is absent.
        /// </summary>
        public decimal MinAmount => AppSession?.CurrentDistrict?.MealPaymentModel?.MinAmount ?? 0;

        public decimal MaxAmount => AppSession?.CurrentDistrict?.MealPaymentModel?.MaxAmount ?? 0;

        public bool IsOtherAmountValid
        {
            get
            {
                var value = OtherAmount;
                var fund = FundAmount;

                // Validity is judged on FundAmount, the amount actually charged: zero is never
                // valid, and a nonzero fund with OtherAmount at 0 is accepted without a range
                // check.
                if (fund == 0)
                    return false;

                if (value.Equals(0))
                    return true;

                // A MaxAmount of 0 means no upper bound: with min 5 and max 0, a fund of 200
                // passes; with the model absent, the lifted comparisons against null yield false.
                if (AppSession?.CurrentDistrict?.MealPaymentModel?.MaxAmount == 0)
                    return fund >= AppSession?.CurrentDistrict?.MealPaymentModel?.MinAmount;
                
                return fund >= AppSession?.CurrentDistrict?.MealPaymentModel?.MinAmount && fund <= AppSession?.CurrentDistrict?.MealPaymentModel?.MaxAmount;
            }
        }

        public IList<IMealAmount> MealAmounts
        {
            get => _mealAmounts;
            set => SetProperty(ref _mealAmounts, value);
        }

        public int MealAmountCount
        {
            get
            {
                if (MealAmounts == null)
                    return 0;
                
                return MealAmounts.Count;
            }
        }

        public int SpanCount
        {
            get
            {
                var span = 0;

                // Columns are capped at 5 in landscape and 9 in portrait; 7 tiles give 5 in
                // landscape and 7 in portrait, and no tiles fall back to 2.
                if (CurrentDeviceOrientation == DeviceOrientation.Landscape)
                    span = MealAmountCount <= 5 ? MealAmountCount : 5;
                else
                    span = MealAmountCount <= 9 ? MealAmountCount : 9;

                return span == 0 ? 2 : span;
            }
        }

        public int MealAmountWidth
        {
            get
            {
                // Width grows per tile up to a cap: 70 on phones (cap 300 landscape, 500
                // portrait), otherwise 80 capped at 500 in landscape or 90 capped at 810 in
                // portrait; 6 tiles on a phone in portrait give 420.
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    if (CurrentDeviceOrientation == DeviceOrientation.Landscape)
                        return (MealAmountCount * 70 <= 300) ? MealAmountCount * 70 : 300;
                    else
                        return (MealAmountCount * 70 <= 500) ? MealAmountCount * 70 : 500;
                }

                else
                {
                    if (CurrentDeviceOrientation == DeviceOrientation.Landscape)
                        return (MealAmountCount * 80 <= 500) ? MealAmountCount * 80 : 500;
                    else
                        return (MealAmountCount * 90 <= 810) ? MealAmountCount * 90 : 810;
                }
            }
        }

        public int MealAmountHeight
        {
            get
            {
                // Landscape with more than 5 tiles doubles the height for a second row of the
                // 5-column span.
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    if (CurrentDeviceOrientation == DeviceOrientation.Landscape)
                        return MealAmountCount <= 5 ? 50 : 100;
                    else
                        return 50;
                }
                else
                {
                    if (CurrentDeviceOrientation == DeviceOrientation.Landscape)
                        return MealAmountCount <= 5 ? 60 : 120;
                    else
                        return 60;
                }
            }
        }

        public ViewType ViewType
        {
            get => _viewType;
            set
            {
                // These three setters raise a notification on every assignment.
                _viewType = value;
                RaisePropertyChanged(nameof(ViewType));
            }
        }

        public bool MinMaxVisible
        {
            get => _minMaxVisible;
            set
            {
                _minMaxVisible = value;
                RaisePropertyChanged(nameof(MinMaxVisible));
            }
        }

        public int OtherAmountCursorPosition
        {
            get => _otherAmountCursorPosition;
            set
            {
                _otherAmountCursorPosition = value;
                RaisePropertyChanged(nameof(OtherAmountCursorPosition));
            }
        }

        #endregion
        
        #region Public Overrided/Virtuals
        
        public override async Task Initialize()
        {
            var amounts = new List<IMealAmount>();
            var source = AppSession?.CurrentDistrict?.MealPaymentModel?.Amounts;

            // A null source makes the comparison false, so only the custom tile is added; each
            // fixed tile's Index is its position in the district list, which AmountTappedCommand
            // uses to read the amount back.
            for (int i = 0; i < source?.Count; i++)
                amounts.Add(new FixedMealAmount { Index = i, Amount = source[i] });

            // Index -1 marks the custom tile for the tap and focus commands.
            amounts.Add(new CustomMealAmount { Index = -1 });

            MealAmounts = amounts;
            ViewType = ViewType.FixedAmounts;

            // The layout getters depend on the tile count, so they are re-raised once MealAmounts
            // is set.
            await RaisePropertyChanged(() => SpanCount);
            await RaisePropertyChanged(() => MealAmountWidth);
            await RaisePropertyChanged(() => MealAmountHeight);

            await base.Initialize();
        }

        public ICommand AmountTappedCommand => _amountTappedCommand ?? (_amountTappedCommand = new AsyncCommand<IMealAmount>(async s =>
        {
            // A tap on the custom tile is handled as focusing the other-amount entry.
            if (s.Index == -1)
            {
                if (OtherAmountFocusedCommand.CanExecute("True"))
                    OtherAmountFocusedCommand.Execute("True");
            }
            else
            {
                // Toggle: remember this tile's state, clear all tiles and the custom amount, then
                // flip, so tapping a selected tile deselects it and sets FundAmount to 0.
                var prevSelected = s.IsSelected;
                ClearSelections();
                OtherAmount = 0;
                s.IsSelected = !prevSelected;

                // Reads the district list again by Index and rounds up, matching the keys built in
                // PaymentAmounts.
                if (s.IsSelected)
                    FundAmount = Math.Ceiling(AppSession.CurrentDistrict.MealPaymentModel.Amounts[s.Index]);
                else
                    FundAmount = 0;
            }
        }));

        public ICommand OtherAmountChangedCommand => _otherAmountChangedCommand ?? (_otherAmountChangedCommand = new Command(_ =>
        {
            // Typing hides the min/max hint and makes the custom amount the payment; the cursor
            // goes to the text length plus 4, so 12.5 gives 8.
            MinMaxVisible = false;
            FundAmount = OtherAmount;
            OtherAmountCursorPosition = OtherAmount.ToString().Length + 4;
        }));

        public ICommand OtherAmountFocusedCommand => _otherAmountFocusedCommand ?? (_otherAmountFocusedCommand = new Command<string>(async isFocused =>
        {
            // Every tile is deselected on focus and blur alike; on focus only the custom tile is
            // then reselected.
            ClearSelections();
            
            if (isFocused == bool.TrueString)
            {
                if (MealAmounts != null)
                    MealAmounts.FirstOrDefault(x => x.Index == -1).IsSelected = true;

                // An empty custom entry means no amount is chosen, so the previous tile's amount
                // is dropped.
                if (OtherAmount == 0)
                    FundAmount = 0;

                // After a 100 ms wait the cursor is placed at the text length plus 5 and the
                // min/max hint is shown.
                await Task.Delay(100);
                OtherAmountCursorPosition = OtherAmount.ToString().Length + 5;
                MinMaxVisible = true;
                
            }
            else
            {
                MinMaxVisible = false;
            }
        }));
        public ICommand DeviceOrientationChangedCommand => _deviceOrientationChangedCommand ?? (_deviceOrientationChangedCommand = new Command(_ =>
        {
            // These getters are computed from CurrentDeviceOrientation and store nothing, so they
            // are re-raised for the new orientation.
            RaisePropertyChanged(() => MealAmountWidth);
            RaisePropertyChanged(() => MealAmountHeight);
            RaisePropertyChanged(() => SpanCount);
        }));

        private void ClearSelections()
        {
            // Relies on MealAmounts having been built by Initialize.
            MealAmounts.ForEach(x => x.IsSelected = false);
        }

        #endregion
    }
}
