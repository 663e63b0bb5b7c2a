/*
 * Runs a four-step end-of-day closeout wizard: setup, a starting summary built from fetched sales
 * figures, a drawer count, and a final summary. The integer Step indexes a fixed Steps collection
 * and drives CurrentStep, the completion flags and the navigation labels. NextCommand checks that
 * the current step is valid, advances, and fills the new step from the steps before it.
 * CloseCommand and BreadCrumbCommand move backwards and copy the selected shift and starting cash
 * back into setup. On the last step, PrintConfirmCommand leads to CloseDayCommand, which builds a
 * closed-out Shift from all four steps and sends it through the shift service.
 */
using CALNOREN.Payments.Printers.Common.Models;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Common.Helpers;

namespace SELROZO.Anywhere.ViewModels
{
    public class EndOfDayReconciliationViewModel : ViewModelBase
    {
        /// <summary>
        /// Injected services: the close-day service supplies sales summaries, and the shift service
        /// lists, starts, ends and closes out shifts.
        /// </summary>
        private ICloseDayService _closeDayService;
        private IShiftService _shiftService;

        /// <summary>
        /// Commands are created lazily on first access and then reused.
        /// </summary>
        private IAsyncCommand<int> _nextCommand;
        private IAsyncCommand<int> _closeCommand;
        private IAsyncCommand _closeDayCommand;
        private IAsyncCommand _printConfirmCommand;
        private IAsyncCommand _closePageCommand;
        private List<Shift> _shiftUsers;
        /// <summary>
        /// Index into Steps. It is kept in the range 0 to 3 because CurrentStep reads Steps[Step]
        /// directly.
        /// </summary>
        private int _step;
        /// <summary>
        /// Holds the inverse of AppSession.CloseDayBlindCount, set once in the constructor.
        /// </summary>
        private bool _hasCloseDayBlindCount;
        private string _characterCount;
        private bool _openDialogMessage;
        private bool _openPrintDialog;
        public CloseoutReceiptData closeoutReceiptData;

        /// <summary>
        /// Today's shifts on this device that are not yet closed out, excluding the "non shift
        /// user" record. The setup step receives this list.
        /// </summary>
        public List<Shift> ShiftUsers
        {
            get => _shiftUsers;

            set => SetProperty(ref _shiftUsers, value);
        }

        public string CharacterCount
        {
            get => _characterCount;
            set => SetProperty(ref _characterCount, value);
        }

        public bool HasCloseDayBlindCount
        {
            get => _hasCloseDayBlindCount;
            set => SetProperty(ref _hasCloseDayBlindCount, value);
        }

        /// <summary>
        /// Order is fixed: setup (0), blind-count summary (1), count (2), summary (3). The commands
        /// cast Steps[0] through Steps[3] to these types, so reordering the collection breaks the
        /// casts.
        /// </summary>
        public ObservableCollection<IEndofDayStep> Steps { get; }

        /// <summary>
        /// The flags and labels below have no backing fields, so the setter raises their change
        /// events itself. CurrentStep is not raised here; each command raises it after it has
        /// filled the step.
        /// </summary>
        public int Step
        {
            get => _step;
            set
            {
                SetProperty(ref _step, value);
                RaisePropertyChanged(() => HasStepOneCompleted);
                RaisePropertyChanged(() => HasStepTwoCompleted);
                RaisePropertyChanged(() => HasStepThreeCompleted);

                RaisePropertyChanged(() => HasStepTwoInCompleted);
                RaisePropertyChanged(() => HasStepThreeInCompleted);

                RaisePropertyChanged(() => NavBackText);
                RaisePropertyChanged(() => NavContinueText);
                RaisePropertyChanged(() => PhoneNavText);
            }
        }

        public bool OpenDialogMessage
        {
            get => _openDialogMessage;
            set
            {
                SetProperty(ref _openDialogMessage, value);
            }
        }

        public bool OpenPrintDialog
        {
            get => _openPrintDialog;
            set
            {
                SetProperty(ref _openPrintDialog, value);
            }
        }

        /// <summary>
        /// Example: for Step 0 this is 0 != 1 &amp;&amp; !(1 &lt; 0), which is true. For Step 1 it
        /// is false, and for Step 2 or 3 it is false because step two is already completed. In
        /// practice it is true only on step 0.
        /// </summary>
        public bool HasStepTwoInCompleted
        {
            get => Step != 1 && !HasStepTwoCompleted;
        }

        /// <summary>
        /// True on steps 0 and 1, and false from step 2 onward.
        /// </summary>
        public bool HasStepThreeInCompleted
        {
            get => Step != 2 && !HasStepThreeCompleted;
        }

        /// <summary>
        /// Each flag is true once Step has moved past that step's index. For example, on Step 2
        /// steps one and two count as completed and step three does not.
        /// </summary>
        public bool HasStepOneCompleted
        {
            get => 0 < Step;
        }

        public bool HasStepTwoCompleted
        {
            get => 1 < Step;
        }

        public bool HasStepThreeCompleted
        {
            get => 2 < Step;
        }

        /// <summary>
        /// Labels the step behind the current one. Step 0 has nothing to go back to, so its label
        /// is empty.
        /// </summary>
        public string NavBackText
        {
            get
            {
                switch (Step)
                {
                    case 0:
                        return "";
                    case 1:
                        return "Return to setup";
                    case 2:
                        return "Return to the starting summary";
                    case 3:
                        return "Count your drawer";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Labels the step ahead. On step 3 the action is finalizing rather than moving on.
        /// </summary>
        public string NavContinueText
        {
            get
            {
                switch (Step)
                {
                    case 0:
                        return "Continue to the starting summary";
                    case 1:
                        return "Count your drawer";
                    case 2:
                        return "Continue to summary and reports";
                    case 3:
                        return "Complete and finalize close out";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Shows Step + 1 out of four, for example "3/4" on Step 2. Any index outside 0 to 3 gives
        /// an empty string.
        /// </summary>
        public string PhoneNavText
        {
            get
            {
                switch (Step)
                {
                    case 0:
                        return "1/4";
                    case 1:
                        return "2/4";
                    case 2:
                        return "3/4";
                    case 3:
                        return "4/4";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Any Step outside 0 to 3 makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public IEndofDayStep CurrentStep
        {
            get => Steps[Step];
        }

        public EndOfDayReconciliationViewModel(ICloseDayService closeDayService, IShiftService shiftService)
        {
            _closeDayService = closeDayService;
            _shiftService = shiftService;

            // Note the negation: this is true when the blind-count setting is off.
            HasCloseDayBlindCount = !AppSession.CloseDayBlindCount;

            // The name comparison is case-insensitive because it goes through ToLower, so the
            // day-level placeholder shift is never offered as a selectable user.
            ShiftUsers = _shiftService.GetShifts(DateTime.Now.Date, Persister.GetDeviceUniqueIdentifier()).Where(c => !c.CloseOut && c.Name.ToLower() != "non shift user").ToList();

            // Each step receives a callback that sets Step to that step's own index.
            Steps = new ObservableCollection<IEndofDayStep>()
            {
                new EndOfDaySetupStep(ShiftUsers, async () => Step = 0),
                new EndOfDayBlindCountSummaryStep(async () => Step = 1),
                new EndOfDayCountStep(async () => Step = 2),
                new EndOfDaySummaryStep(async () => Step = 3)
            };
        }

        /// <summary>
        /// The step argument is the index the view is on. Step is first set to it and then
        /// incremented, so the move is based on the view's index rather than on a stale Step. Each
        /// type-check block below then matches at most the one step just reached and fills it from
        /// earlier steps.
        /// </summary>
        public IAsyncCommand<int> NextCommand => _nextCommand ?? (_nextCommand = new AsyncCommand<int>(async (step) =>
                                                  {

                                                      // If the current step is not valid, nothing changes
                                                      // and CurrentStep is not raised.
                                                      if (CurrentStep.IsValid)
                                                      {
                                                          // The last step does not advance. It opens the print
                                                          // dialog, and PrintConfirmCommand later swaps that
                                                          // for the message dialog.
                                                          if (step == 3)
                                                          {
                                                              OpenPrintDialog = true;
                                                              return;
                                                          }

                                                          if (step < 3)
                                                          {
                                                              Step = step;
                                                              Step = Step + 1;
                                                          }

                                                          var stepValue = Steps[Step];

                                                          // Reaching step 1: the sales summary is fetched
                                                          // here, and the starting cash is worked out from the
                                                          // setup choices.
                                                          if (stepValue is EndOfDayBlindCountSummaryStep eodBlindcountStep)
                                                          {
                                                              var deviceName = Persister.GetDeviceUniqueIdentifier();
                                                              var eodSetupStep = (EndOfDaySetupStep)Steps[0];
                                                              // By default the sales window starts at today's local
                                                              // date, formatted as yyyy-MM-dd. When closing out
                                                              // the whole day, this is replaced by the round-trip
                                                              // ("o") timestamp of the last closed-out "non shift
                                                              // user" shift, which CloseDayCommand creates at each
                                                              // full-day close.
                                                              var startDate = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                                                              //Closing out the entire day, use the last non-shift user
                                                              if (eodSetupStep.CloseoutAllShifts)
                                                              {
                                                                  // Reads today's shifts for this device again and
                                                                  // takes the last closed-out "non shift user" record
                                                                  // in the order the service returns them. If there is
                                                                  // none, startDate keeps today's date.
                                                                  await DoWorkAsync<Shift>().Do(() => _shiftService.GetShifts(DateTime.Now.Date, Persister.GetDeviceUniqueIdentifier()).Where(c => c.CloseOut && c.Name.ToLower() == "non shift user").LastOrDefault()).Then((shiftResult) =>
                                                                  {
                                                                      if (shiftResult != null)
                                                                      {
                                                                          // LastModifiedDate is converted to UTC before
                                                                          // formatting, so the round-trip string carries a "Z"
                                                                          // suffix instead of a local offset.
                                                                          startDate = shiftResult.LastModifiedDate.ToUniversalTime().ToString("o");
                                                                      }

                                                                  }).Execute();
                                                              }

                                                              // When closing out all shifts, the shift key is null
                                                              // so the summary covers the device rather than one
                                                              // shift. Otherwise it is the selected user's key,
                                                              // which is also null if no user is selected. This
                                                              // call blocks until the summary returns.
                                                              var eodSalesSummary = await GetEODSalesSummary(eodSetupStep?.CloseoutAllShifts == true ? null : eodSetupStep?.SelectedShiftUser?.ShiftKey, deviceName, startDate);

                                                              eodBlindcountStep.EODSalesSummary = eodSalesSummary;

                                                              if (eodSetupStep.CloseoutAllShifts)
                                                              {
                                                                  // Sums starting cash over shifts that are ended but
                                                                  // not yet closed out. Example: ended shifts with 100
                                                                  // and 50 plus a still-open shift with 30 give 150.
                                                                  eodBlindcountStep.StartingCash = eodSetupStep.ShiftUsers.Where(p => p.ShiftClosed && !p.CloseOut).Sum(x => x.StartingCash);
                                                              }
                                                              else
                                                              {
                                                                  // A nonzero amount typed in setup wins. A zero falls
                                                                  // back to the selected user's recorded starting
                                                                  // cash. Example: typed 0 with a user who started at
                                                                  // 75 gives 75, and typed 40 gives 40.
                                                                  eodBlindcountStep.StartingCash = eodSetupStep.StartingCash == 0 && eodSetupStep.SelectedShiftUser != null ? eodSetupStep.SelectedShiftUser?.StartingCash ?? 0.0m : eodSetupStep.StartingCash;
                                                              }

                                                              // Step 1 now holds the selected user that later
                                                              // steps and the back navigation read from.
                                                              eodBlindcountStep.SelectedShiftUser = eodSetupStep?.SelectedShiftUser;
                                                          }

                                                          // Reaching step 2: the count form is prepared.
                                                          if (Steps[Step] is EndOfDayCountStep eodCountStep)
                                                          {
                                                              var eodSetupStep = (EndOfDaySetupStep)Steps[0];
                                                              var blindcountStep = (EndOfDayBlindCountSummaryStep)Steps[1];

                                                              // A count entered on an earlier visit is discarded
                                                              // only when the closeout mode or the selected user
                                                              // has changed. Otherwise it is kept, so going back
                                                              // and forth does not lose entered bills, coins or
                                                              // checks.
                                                              if (eodCountStep.AllShiftsClosed != eodSetupStep.CloseoutAllShifts || eodCountStep.SelectedShiftUser != blindcountStep.SelectedShiftUser)
                                                              {
                                                                  eodCountStep.EODAmountCount = null;
                                                              }

                                                              eodCountStep.AllShiftsClosed = eodSetupStep.CloseoutAllShifts;
                                                              eodCountStep.SelectedShiftUser = blindcountStep.SelectedShiftUser;

                                                              // Rebuilds the count with credit taken from the
                                                              // sales summary. Check numbers are lowercased and
                                                              // stripped of "check ", so "Check 1042" becomes
                                                              // "1042". The bill and coin lists are reset only
                                                              // here, which means they also survive when the count
                                                              // is kept.
                                                              if (eodCountStep.EODAmountCount == null)
                                                              {
                                                                  eodCountStep.EODAmountCount = new EODAmountCount()
                                                                  {
                                                                      CreditTotal = blindcountStep.EODSalesSummary.CreditCard,
                                                                      CheckDetails = blindcountStep.EODSalesSummary.MobileCheckDetail.Select(p => new CheckDetails { CheckNumber = p.CheckNumber.ToLower().Replace("check ", ""), Amount = p.CheckAmount }).ToList(),
                                                                  };
                                                                  // Bill denominations offered for counting, each
                                                                  // starting with no count entered.
                                                                  eodCountStep.EODBillDetails = new List<EODBillDetails>
                                                                    {
                                                                        new EODBillDetails(){ BillValue = 1 },
                                                                        new EODBillDetails(){ BillValue = 2 },
                                                                        new EODBillDetails(){ BillValue = 5 },
                                                                        new EODBillDetails(){ BillValue = 10 },
                                                                        new EODBillDetails(){ BillValue = 20 },
                                                                        new EODBillDetails(){ BillValue = 50 },
                                                                        new EODBillDetails(){ BillValue = 100 }
                                                                    };

                                                                  // Coin denominations from one cent to one dollar.
                                                                  eodCountStep.EODCoinDetails = new List<EODCoinDetails>
                                                                    {
                                                                        new EODCoinDetails(){ CoinValue = .01M },
                                                                        new EODCoinDetails(){ CoinValue = .05M },
                                                                        new EODCoinDetails(){ CoinValue = .10M },
                                                                        new EODCoinDetails(){ CoinValue = .25M },
                                                                        new EODCoinDetails(){ CoinValue = .50M },
                                                                        new EODCoinDetails(){ CoinValue = 1.00M }
                                                                    };
                                                              }

                                                              // Counts every check in the list, whether active or
                                                              // not. Example: three checks give "3 Checks to
                                                              // Reconcile".
                                                              eodCountStep.ReconcileChecksCount = eodCountStep.EODAmountCount.CheckDetails.Count();
                                                              eodCountStep.ChecksReconcileText = $"{eodCountStep.ReconcileChecksCount.ToString()} Checks to Reconcile";

                                                              if (blindcountStep != null)
                                                              {

                                                                  eodCountStep.EODSalesSummary = blindcountStep?.EODSalesSummary;
                                                                  // Expected cash is the starting cash plus cash
                                                                  // sales. Example: 150 starting plus 320.50 in cash
                                                                  // sales gives 470.50.
                                                                  eodCountStep.TotalCash = blindcountStep.StartingCash + blindcountStep.EODSalesSummary.Cash;
                                                              }
                                                          }
                                                          // Reaching step 3: the totals are built from the
                                                          // count and the sales summary.
                                                          if (Steps[Step] is EndOfDaySummaryStep eodSummaryStep)
                                                          {
                                                              var eodSales = ((EndOfDayBlindCountSummaryStep)Steps[1]).EODSalesSummary;
                                                              var eodBillCoin = ((EndOfDayCountStep)Steps[2])?.EODAmountCount;
                                                              // TotalDeposit adds cash and checks only and leaves
                                                              // credit out. Example: 470.50 cash plus 75 in checks
                                                              // gives 545.50.
                                                              eodSummaryStep.EODSummary = new EODSummary()
                                                              {
                                                                  CashTotal = eodBillCoin.CashTotal,
                                                                  CheckTotal = eodBillCoin.CheckTotal,
                                                                  CreditTotal = eodBillCoin.CreditTotal,
                                                                  GrandTotal = eodBillCoin.GrandTotal,
                                                                  TotalDeposit = eodBillCoin.CashTotal + eodBillCoin.CheckTotal
                                                              };
                                                              // ShortAmount is the counted grand total minus
                                                              // recorded payments minus starting cash. Example:
                                                              // 1000 counted, 900 in payments and 150 starting
                                                              // gives -50.
                                                              eodSummaryStep.EODSummary.ShortAmount = eodBillCoin.GrandTotal - eodSales.TotalPayments;
                                                              eodSummaryStep.EODSummary.ShortAmount -= ((EndOfDayBlindCountSummaryStep)Steps[1])?.StartingCash ?? 0.0m;

                                                              // These are the same list objects the count step
                                                              // holds, not copies.
                                                              eodSummaryStep.EODBillDetails = ((EndOfDayCountStep)Steps[2])?.EODBillDetails;
                                                              eodSummaryStep.EODCoinDetails = ((EndOfDayCountStep)Steps[2])?.EODCoinDetails;


                                                              // With blind count on, the summary step gets only a
                                                              // blank EODSalesSummary. The fetched figures are
                                                              // mapped in only when blind count is off.
                                                              eodSummaryStep.IsBlindCount = AppSession.CloseDayBlindCount;
                                                              eodSummaryStep.EODSalesSummary = new EODSalesSummary();
                                                              if (!AppSession.CloseDayBlindCount && eodSales != null)
                                                              {
                                                                  eodSummaryStep.EODSalesSummary = Mapper.Map<EODSalesSummary>(eodSales);
                                                              }
                                                          }

                                                          // Raised only after the new step has been filled, so
                                                          // the view never binds to a half-filled step.
                                                          await RaisePropertyChanged(() => CurrentStep);
                                                      }

                                                  }));

        /// <summary>
        /// Although the method is async, it blocks on the work with AsyncHelper.RunSync and returns
        /// only when that work has finished. If the success callback never runs, it returns the
        /// empty EODSalesSummary created at the start.
        /// </summary>
        public async Task<EODSalesSummary> GetEODSalesSummary(string shiftKey, string deviceName, string startDate)
        {
            var eodSalesSummary = new EODSalesSummary();
            var builder = DoWorkAsync<EODSalesSummary>().Do(() =>
            {
                return _closeDayService.GetEODSalesSummary(shiftKey, deviceName, startDate);

            }).ThenAsync(async (salesSummary) =>
            {
                eodSalesSummary = salesSummary;

            }).SuppressMainLoading();

            AsyncHelper.RunSync(() => builder.Execute());

            return eodSalesSummary;
        }

        /// <summary>
        /// On a step above 0, moves back one step. On step 0 there is nothing behind, so it asks to
        /// leave the page instead.
        /// </summary>
        public IAsyncCommand<int> CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand<int>(async (step) =>
                                                {
                                                    if (step > 0)
                                                    {
                                                        Step = step;
                                                        Step = Step - 1;

                                                        // Landing on setup restores the user carried on step
                                                        // 1, so setup shows the choice that is actually in
                                                        // use.
                                                        if (Step == 0)
                                                        {
                                                            var eodSetupStep = (EndOfDaySetupStep)Steps[0];

                                                            eodSetupStep.SelectedShiftUser = ((EndOfDayBlindCountSummaryStep)Steps[1])?.SelectedShiftUser;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        await ClosePageCommand.ExecuteAsync();

                                                    }

                                                    // When stepping back onto setup, setup's starting cash
                                                    // is overwritten from step 2.
                                                    if (step > 0 && Steps[Step] is EndOfDaySetupStep step1Item)
                                                    {
                                                        // This is the amount NextCommand derived for step 1.
                                                        // Because a nonzero setup amount is used as-is in
                                                        // single-shift mode, moving forward again without
                                                        // edits reproduces it.
                                                        step1Item.StartingCash = ((EndOfDayBlindCountSummaryStep)Steps[1])?.StartingCash ?? 0.0M;
                                                    }

                                                    // Raised on every path, including the exit prompt,
                                                    // where Step is unchanged.
                                                    await RaisePropertyChanged(() => CurrentStep);
                                                }));

        private bool _closeOutLoading;
        /// <summary>
        /// True while CloseDayCommand is running. Every return path from that command sets it back
        /// to false.
        /// </summary>
        public bool CloseOutLoading
        {
            get => _closeOutLoading;
            set => SetProperty(ref _closeOutLoading, value);
        }

        /// <summary>
        /// Builds the closed shift record from all four steps and sends it. The page is left only
        /// inside the success callback; loading is cleared once the call finishes.
        /// </summary>
        public IAsyncCommand CloseDayCommand => _closeDayCommand ?? (_closeDayCommand =
           new AsyncCommand(async () =>
           {
               // The confirmation dialog is closed before any work starts.
               OpenDialogMessage = false;
               CloseOutLoading = true;

               // These casts depend on the fixed order of Steps.
               var eodSetupStep = (EndOfDaySetupStep)Steps[0];
               var eodBlindcountStep = (EndOfDayBlindCountSummaryStep)Steps[1];
               var eodCountStep = (EndOfDayCountStep)Steps[2];
               var eodSummaryStep = (EndOfDaySummaryStep)Steps[3];

               // This placeholder is replaced in all-shift mode only when both shift-service calls
               // succeed. The identity check further down relies on that.
               Shift selectedShift = new Shift();

                //Closing out the entire day, need to create a new non-shift user shift.
                if (eodSetupStep.CloseoutAllShifts)
               {
                   // The day-level record that NextCommand later looks up to start the next sales
                   // window. It starts open, with the starting cash taken from step 1.
                   var shift = new Shift()
                   {
                       Name = "Non Shift User",
                       StartingDate = DateTime.Now,
                       StartingCash = eodBlindcountStep.StartingCash,
                       LastModifiedDate = DateTime.Now,
                       CloseOut = false,
                       EndingDate = null,
                       EndingCash = 0.00M,
                       DeviceName = Persister.GetDeviceUniqueIdentifier()
                   };

                   // First call starts the shift. If a result comes back, the shift takes the
                   // returned key, is marked closed with an ending time one minute later and
                   // ending cash equal to its starting cash, and is sent again to end it.
                   await DoWorkAsync<ShiftStartEndResult>().Do(() => _shiftService.StartEndShift(shift))
                       .SuppressMainLoading()
                       .ThenAsync(async (shiftResult) =>
                       {
                           if (shiftResult != null)
                           {
                               shift.ShiftKey = shiftResult.ShiftKey;
                               shift.ShiftClosed = true;
                               shift.StartingDate = DateTime.Now;
                               shift.EndingDate = DateTime.Now.AddMinutes(1);
                               shift.EndingCash = eodBlindcountStep.StartingCash;
                               shift.LastModifiedDate = DateTime.Now;

                               var builder = DoWorkAsync<ShiftStartEndResult>().Do(() => _shiftService.StartEndShift(shift))
                                   .ThenAsync(async (result) =>
                                   {
                                        if (result != null)
                                        {
                                            selectedShift = shift;
                                        }
                                   });

                               // Runs the second call to completion inside the first callback, so
                               // selectedShift is set before the outer Execute returns.
                               AsyncHelper.RunSync(() => builder.Execute());
                           }
                       }).Execute();

                   // Reference comparison: if either call gave no result, selectedShift is still
                   // the placeholder. In that case loading is cleared and nothing is closed out.
                   if (selectedShift != shift)
                   {
                       CloseOutLoading = false;
                       return;
                   }
               }
               else
               {
                   // In single-shift mode the shift is the one carried on step 1.
                   selectedShift = eodBlindcountStep?.SelectedShiftUser;
               }

               selectedShift.CloseOut = true;
               // Only active checks count. Example: three checks, of which 50 and 25 are active,
               // give a count of 2 and an amount of 75.
               selectedShift.EndingCheckCount = eodCountStep.EODAmountCount?.CheckDetails?.Where(p => p.IsActive)?.Count() ?? 0;
               selectedShift.EndingCheckAmount = eodCountStep.EODAmountCount?.CheckDetails?.Where(p => p.IsActive)?.Sum(p => p.Amount) ?? 0.00m;
               // TotalAmount records counted cash only, not the grand total.
               selectedShift.TotalAmount = eodSummaryStep.EODSummary.CashTotal;
               selectedShift.ShortAmount = eodSummaryStep.EODSummary.ShortAmount;
               // Existing notes are kept when no summary message was entered.
               selectedShift.Notes = eodSummaryStep.SummaryTextMessage ?? selectedShift.Notes;
               // Expected figures are copied only when a sales summary was fetched on step 1.
               if (eodBlindcountStep.EODSalesSummary != null)
               {
                   var eodSummaryInfo = eodBlindcountStep.EODSalesSummary;
                   selectedShift.ExpectedEndCash = eodSummaryInfo.Cash;
                   selectedShift.ExpectedEndCheck = eodSummaryInfo.Check;
                   selectedShift.TaxableSales = eodSummaryInfo.TaxableSales;
                   selectedShift.NonTaxableSales = eodSummaryInfo.NonTaxableSales;
                   selectedShift.TotalSalesBeforeTax = eodSummaryInfo.TotalSalesBeforeTax;
                   selectedShift.SalesTax = eodSummaryInfo.SalesTax;
                   selectedShift.TotalSaleswithTax = eodSummaryInfo.TotalSalesWithTax;
                }

               selectedShift.CloseOutEntireDay = eodSetupStep.CloseoutAllShifts;
               var currencies = new List<ShiftCurrencies>();
               // Only denominations with a count above zero are sent, each tagged "End".
               foreach (var item in eodCountStep.EODBillDetails.Where(v => v.BillCount > 0))
               {
                   var shiftCurrencyBill = new ShiftCurrencies()
                   {
                       MobileShiftCurrencyName = item.BillCurrencyNameText,
                       MobileShiftCurrencyCount = item.BillCount,
                       MobileShiftCurrencyOrigin = "End"
                   };
                   currencies.Add(shiftCurrencyBill);
               }
               foreach (var item in eodCountStep.EODCoinDetails.Where(v => v.CoinCount > 0))
               {
                   var shiftCurrencyCoin = new ShiftCurrencies()
                   {
                       MobileShiftCurrencyName = item.CoinCurrencyNameText,
                       MobileShiftCurrencyCount = item.CoinCount,
                       MobileShiftCurrencyOrigin = "End"
                   };
                   currencies.Add(shiftCurrencyCoin);
               }

               selectedShift.ShiftCurrencies = currencies;

               // Sends the shift with the session token. The success callback clears loading and
               // leaves the page.
               await DoWorkAsync<MobileShiftStartEndResult>().Do(() => _shiftService.CloseOutShift(AppSession.SessionToken, selectedShift))
                   .SuppressMainLoading()
                   .ThenAsync(async (shiftDetails) =>
                   {
                       CloseOutLoading = false;
                       await NavigateBack();
                   })
                   .Execute();

               // Clears loading even when the success callback did not run, so a failed closeout
               // does not leave the indicator on.
               CloseOutLoading = false;

           }));

        /// <summary>
        /// Closes the print dialog and opens the confirmation message. CloseDayCommand closes that
        /// message again when it starts.
        /// </summary>
        public IAsyncCommand PrintConfirmCommand => _printConfirmCommand ?? (_printConfirmCommand =
            new AsyncCommand(async () =>
            {
                OpenPrintDialog = false;

                OpenDialogMessage = true;

            }));

        public IAsyncCommand ClosePageCommand => _closePageCommand ?? (_closePageCommand =
            new AsyncCommand(async () =>
            {
                // Leaves the page only if the user answers "Yes".
                if (await DialogService.ConfirmAsync("Are you sure you want to exit?", "Alert", "Yes", "No"))
                {
                    await NavigateBack();
                }
            }));

        private IAsyncCommand<string> _breadCrumbCommand;
        /// <summary>
        /// Breadcrumbs only jump backwards. Each label acts only when Step is past its target, and
        /// unknown labels change nothing, though CurrentStep is still raised.
        /// </summary>
        public IAsyncCommand<string> BreadCrumbCommand
        {
            get
            {
                return _breadCrumbCommand ?? new AsyncCommand<string>(async (step) =>
                   {

                       switch (step)
                       {
                           case "Setup":
                               if (Step > 0)
                               {
                                   // Jumping to setup restores both the selected user and the
                                   // starting cash from step 1, which is more than CloseCommand
                                   // restores at the moment of landing.
                                   Step = 0;

                                   var eodSetupStep = (EndOfDaySetupStep)Steps[0];

                                   eodSetupStep.SelectedShiftUser = ((EndOfDayBlindCountSummaryStep)Steps[1])?.SelectedShiftUser;
                                   eodSetupStep.StartingCash = ((EndOfDayBlindCountSummaryStep)Steps[1])?.StartingCash ?? 0.0M;
                               }
                               break;
                           case "Start":
                               if (Step > 1)
                               {
                                   Step = 1;
                               }
                               break;
                           case "Count":
                               if (Step > 2)
                               {
                                   Step = 2;
                               }
                               break;
                           default:
                               break;
                       }
                       await RaisePropertyChanged(() => CurrentStep);
                   });
            }
        }
    }
}
