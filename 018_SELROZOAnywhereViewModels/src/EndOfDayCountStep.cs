/*
 * Backs the third end-of-day step, where the drawer is counted. Bill and coin counts change
 * through the increase and decrease commands or through typed text, and every one of these paths
 * ends in UpdateCashTotal. UpdateCashTotal writes the summed bill and coin amounts into
 * EODAmountCount.CashTotal and refreshes the dependent totals and IsValid. Checks and credit cards
 * go through a popup: CheckCreditCommand opens it for a detail type, CheckBoxAllSelectedCommand
 * sets IsActive on every item, and CheckCreditSaveCommand sums the active items into CheckTotal or
 * CreditTotal. EODSalesSummary and EODAmountCount must be assigned before IsValid,
 * CashAndCheckTotal or the popup commands are used, because these read them without null checks.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Defines the EndOfDay step which allows the user to enter the number of bills, coins, checks, and credit cards within the drawer.
    /// </summary>
    public class EndOfDayCountStep : Notifier, IEndofDayStep
    {
        private EODSalesSummary _eodSalesSummary;
        private decimal _totalCash;
        private List<EODBillDetails> _eodBillDetails;
        private List<EODCoinDetails> _eodCoinDetails;
        private EODAmountCount _eodAmountCount;
        private ICommand _eodQuantityIncreaseCommand;
        private ICommand _eodQuantityDecreaseCommand;
        private ICommand _eodCoinQtyIncreaseCommand;
        private ICommand _eodCoinQtyDecreaseCommand;
        private IAsyncCommand<TextChangedEventArgs> _eodQuantityChangedCommand;
        private bool _checkAndCreditCardPopup; //Used to track checks and credit cards change of state and show ot hide popup
        private bool _allChecksSelected; //Used to track all Checks selected checkboxes switch
        /// <summary>
        /// Starts true. Each check save sets it to whether any check is active. It gates
        /// CheckBoxAllSelectedCommand, so the select-all switch can only clear items while some
        /// check was active at the last save.
        /// </summary>
        private bool AllCheckClicked = true;
        private bool _selectedChecksToReconcile = true; //Used to show SELECTED CHECK/S TO RECONCILE
        private string _checksReconcileText; //To show ReconcileChecksCount TO RECONCILE or X OF Y CHECKS RECONCILED 
        private int _reconcileChecksCount; //The count of checks to reconcile, or Y OF checks count shown in "X OF Y CHECKS RECONCILED" text 
        private string _popUpDetailType; // Either Check or Credit to show check or card popup details
        private ICommand _checkCreditCommand;        //Show or hide check popup for count check by amounts
        private ICommand _checkCreditCloseCommand;       //Hide check popup for count checks by amounts
        private ICommand _checkCreditSaveCommand;        //Hide check popup for count checks by amounts
        private ICommand _checkBoxAllSelectedCommand; //Check or Uncheck all chekboxes in the chek popup
        private Shift _selectedShiftUser;
        private bool _allShiftsClosed;

        public EndOfDayCountStep(Action buttonClickAction)
        {

        }

        public int Step => 3;

        public bool IsValid { get => IsReconciled(EODSalesSummary, EODAmountCount); }


        /// <summary>
        /// Only tests that something was counted, not that amounts match. If TotalCash is 150, a
        /// CashTotal of 0 is invalid, but counting one 20 bill (CashTotal 20) makes it valid. The
        /// check side is skipped when the expected check amount is zero.
        /// </summary>
        private bool IsReconciled(EODSalesSummary expected, EODAmountCount actual)
        {
            return (TotalCash == 0 || actual.CashTotal != 0)
                && (expected.Check == 0 || actual.CheckTotal != 0);
        }


        public EODSalesSummary EODSalesSummary
        {
            get => _eodSalesSummary;
            set
            {
                SetProperty(ref _eodSalesSummary, value);
            }
        }

        public decimal TotalCash
        {
            get => _totalCash;
            set
            {
                SetProperty(ref _totalCash, value);
            }
        }

        public List<EODBillDetails> EODBillDetails
        {
            get => _eodBillDetails;
            set
            {
                SetProperty(ref _eodBillDetails, value);
            }
        }

        public List<EODCoinDetails> EODCoinDetails
        {
            get => _eodCoinDetails;
            set
            {
                SetProperty(ref _eodCoinDetails, value);
            }
        }

        public EODAmountCount EODAmountCount
        {
            get => _eodAmountCount;
            set
            {
                SetProperty(ref _eodAmountCount, value);
                RaisePropertyChanged(nameof(EODAmountCount));
            }
        }

        /// <summary>
        /// Recomputed on every read, so it changes only when UpdateCashTotal raises its notice. A
        /// null list counts as 0.
        /// </summary>
        public decimal BillAmountTotal
        {
            get
            {
                if (EODBillDetails == null)
                    return 0;
                return EODBillDetails.Sum(x => x.BillAmount);
            }
        }

        public decimal CoinsAmountTotal
        {
            get
            {
                if (EODCoinDetails == null)
                    return 0;
                return EODCoinDetails.Sum(x => x.CoinAmount);
            }
        }
        /// <summary>
        /// Credit card totals are deliberately not part of this sum.
        /// </summary>
        public decimal CashAndCheckTotal
        {
            get
            {
                return (EODAmountCount.CashTotal + EODAmountCount.CheckTotal);
            }
        }

        public ICommand EODQuantityIncreaseCommand
        {
            get
            {
                // The command is created on first read and cached, so bindings always get the same
                // instance.
                return _eodQuantityIncreaseCommand ??
                    (_eodQuantityIncreaseCommand = new SyncCommand<EODBillDetails>((billDetails) =>
                    {
                        // Only a non-negative count is incremented.
                        if (billDetails.BillCount >= 0)
                        {
                            billDetails.BillCount += 1;
                        }
                        // Changing an item does not replace the list, so the list notice is raised
                        // explicitly for bound views to re-read the counts.
                        RaisePropertyChanged(nameof(EODBillDetails));
                        UpdateCashTotal();
                    }));
            }
        }

        public ICommand EODQuantityDecreaseCommand
        {
            get
            {
                return _eodQuantityDecreaseCommand ??
                   (_eodQuantityDecreaseCommand = new SyncCommand<EODBillDetails>((billDetails) =>
                   {
                       // The count floors at zero: a count of 1 becomes 0, and a count of 0 stays
                       // 0.
                       if (billDetails.BillCount >= 1)
                       {
                           billDetails.BillCount -= 1;
                       }
                       RaisePropertyChanged(nameof(EODBillDetails));
                       UpdateCashTotal();
                   }));
            }
           
        }

        public ICommand EODCoinQtyIncreaseCommand
        {
            get
            {
                return _eodCoinQtyIncreaseCommand ??
                    (_eodCoinQtyIncreaseCommand = new SyncCommand<EODCoinDetails>((coinDetails) =>
                    {
                        if (coinDetails.CoinCount >= 0)
                        {
                            coinDetails.CoinCount += 1;
                        }
                        RaisePropertyChanged(nameof(EODCoinDetails));
                        UpdateCashTotal();
                    }));
            }
        }

        public ICommand EODCoinQtyDecreaseCommand
        {
            get
            {
                return _eodCoinQtyDecreaseCommand ??
                   (_eodCoinQtyDecreaseCommand = new SyncCommand<EODCoinDetails>((coinDetails) =>
                   {
                       if (coinDetails.CoinCount >= 1)
                       {
                           coinDetails.CoinCount -= 1;
                       }
                       RaisePropertyChanged(nameof(EODCoinDetails));
                       UpdateCashTotal();
                   }));
            }

        }
        public IAsyncCommand<TextChangedEventArgs> EODQuantityChangedCommand
        {
            get
            {
                // Typed quantities simply trigger a full recalculation from the current counts.
                // The event arguments are not read.
                return _eodQuantityChangedCommand ??
                   (_eodQuantityChangedCommand = new AsyncCommand<TextChangedEventArgs>(async t =>
                   {
                       UpdateCashTotal();
                   }));
            }
        }

        public bool CheckAndCreditCardPopup
        {
            get => _checkAndCreditCardPopup;
            set
            {
                SetProperty(ref _checkAndCreditCardPopup, value);
            }
        }

        public bool AllChecksSelected
        {
            get => _allChecksSelected;
            set
            {
                SetProperty(ref _allChecksSelected, value);
            }
        }


        public bool SelectedChecksToReconcile
        {
            get => _selectedChecksToReconcile;
            set
            {
                SetProperty(ref _selectedChecksToReconcile, value);
            }
        }

        public string ChecksReconcileText
        {
            get => _checksReconcileText;
            set
            {
                SetProperty(ref _checksReconcileText, value);
            }
        }
        
        public int ReconcileChecksCount
        {
            get => _reconcileChecksCount;
            set
            {
                SetProperty(ref _reconcileChecksCount, value);
            }
        }

        public string PopUpDetailType
        {
            get => _popUpDetailType;
            set
            {
                SetProperty(ref _popUpDetailType, value);
            }
        }

        public ICommand CheckCreditCommand
        {
            get
            {
                return _checkCreditCommand ??
                   (_checkCreditCommand = new
                   SyncCommand<string>((s) =>
                   {
                       // The detail type is stored before the popup is shown. Save and select-all
                       // test it for exactly "Check"; any other value is treated as credit cards.
                       PopUpDetailType = s;
                       CheckAndCreditCardPopup = true;
                   }));
            }
        }

        public ICommand CheckCreditCloseCommand
        {
            get
            {
                return _checkCreditCloseCommand ??
                   (_checkCreditCloseCommand = new SyncCommand(() =>
                   {
                       CheckAndCreditCardPopup = false;
                   }));
            }
        }

        public ICommand CheckCreditSaveCommand
        {
            get
            {

                return _checkCreditSaveCommand ??
                   (_checkCreditSaveCommand = new SyncCommand(() =>
                   {
                       // Example with 3 checks, 2 of them active: CheckTotal is the sum of the 2
                       // active amounts, AllChecksSelected is false, AllCheckClicked is true, and
                       // the text is "2 of 3 Checks Reconciled". With none active, AllCheckClicked
                       // is false and the text is "3 Checks to Reconcile".
                       if (PopUpDetailType == "Check")
                       {
                           EODAmountCount.CheckTotal = EODAmountCount.CheckDetails.Where(x => x.IsActive == true).Sum(y => y.Amount);
                           AllCheckClicked = false;
                           // This reflects whether every check is active, which keeps the
                           // select-all switch in step with the individual checkboxes.
                           AllChecksSelected = EODAmountCount.CheckDetails.All(x => x.IsActive == true);
                           AllCheckClicked = EODAmountCount.CheckDetails.Any(x => x.IsActive == true); ;
                           // The expression reduces to !AllChecksSelected, so the "selected
                           // checks" label is hidden only when every check is active.
                           SelectedChecksToReconcile = (!AllChecksSelected && AllCheckClicked) || !AllChecksSelected;
                           ReconcileChecksCount = EODAmountCount.CheckDetails.Count();
                           // Number of active checks, used as X in "X of Y".
                           var text = EODAmountCount.CheckDetails.Where(x => x.IsActive == true)?.ToList()?.Count() ?? 0;
                           if (AllCheckClicked)
                           {
                               ChecksReconcileText = text + " of " + ReconcileChecksCount + " Checks Reconciled";
                           }
                           else
                           {

                               ChecksReconcileText = ReconcileChecksCount + " Checks to Reconcile";
                           }
                       }
                       else
                       {
                           // The credit branch only updates the total; the reconcile text and
                           // flags are left as they were.
                           EODAmountCount.CreditTotal = EODAmountCount.CreditCardDetails.Where(x => x.IsActive == true).Sum(y => y.Amount);
                       }
                       // The popup closes first. The notices then refresh the totals and validity,
                       // which depend on the CheckTotal just written.
                       CheckAndCreditCardPopup = false;
                       RaisePropertyChanged(nameof(ChecksReconcileText));
                       RaisePropertyChanged(nameof(EODAmountCount));
                       RaisePropertyChanged(nameof(CashAndCheckTotal));
                       RaisePropertyChanged(() => IsValid);
                   }));
            }
        }

        public ICommand CheckBoxAllSelectedCommand
        {
            get
            {
                return _checkBoxAllSelectedCommand ??
                    (_checkBoxAllSelectedCommand = new SyncCommand(() =>
                    {
                        // The switch value is pushed to every item. Turning it on marks all items
                        // active; turning it off clears them only when AllCheckClicked is true.
                        // CheckTotal and CreditTotal are not recomputed here and change only on
                        // save.
                        if (AllCheckClicked || AllChecksSelected)
                        {
                            if (PopUpDetailType == "Check")
                            {
                                EODAmountCount.CheckDetails.ForEach(x => x.IsActive = AllChecksSelected);
                            }
                            else
                            {
                                EODAmountCount.CreditCardDetails.ForEach(x => x.IsActive = AllChecksSelected);
                            }
                        }
                        RaisePropertyChanged(nameof(EODAmountCount));
                        RaisePropertyChanged(nameof(CashAndCheckTotal));
                        RaisePropertyChanged(nameof(IsValid));
                    }));
            }
        }

        /// <summary>
        /// Shared by all four count commands and the text-changed command. Example: bill amounts
        /// 20, 10 and 0 plus a coin amount of 1.25 give a CashTotal of 31.25.
        /// </summary>
        public void UpdateCashTotal()
        {
            // If either list is null, CashTotal keeps its previous value, but the notices below
            // are still raised.
            if (EODBillDetails != null && EODCoinDetails != null)
            {
                EODAmountCount.CashTotal = EODBillDetails.Sum(x => x.BillAmount) + EODCoinDetails.Sum(x => x.CoinAmount);
            }

            RaisePropertyChanged(nameof(EODAmountCount));
            RaisePropertyChanged(nameof(BillAmountTotal));
            RaisePropertyChanged(nameof(CoinsAmountTotal));
            RaisePropertyChanged(nameof(CashAndCheckTotal));
            RaisePropertyChanged(nameof(IsValid));
        }

        public Shift SelectedShiftUser
        {
            get => _selectedShiftUser;
            set
            {
                SetProperty(ref _selectedShiftUser, value);
            }
        }

        public bool AllShiftsClosed
        {
            get => _allShiftsClosed;
            set
            {
                SetProperty(ref _allShiftsClosed, value);
            }
        }
    }
}
