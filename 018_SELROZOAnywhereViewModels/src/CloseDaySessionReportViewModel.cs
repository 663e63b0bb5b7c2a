/*
 * Drives the close-of-day session report. When the page appears, or on pull-to-refresh, it loads
 * today's shifts for this device through the shift service, drops the "non shift user" entry and
 * tags each shift with a reconciliation status. The loaded list drives the button text and the
 * empty-state flag. The close-out command goes to end-of-day reconciliation when no shift is still
 * open, and otherwise to the close-session page so the open shift can be ended first. Separate
 * query helpers build Shift models straight from the local DbContext repository.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Reactive;
using Xamarin.Forms;
using SELROZO.Anywhere.Models;
using System.Threading.Tasks;
using System.Collections.Generic;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using Dravilio.Logging.Common.Interfaces;
using System.Collections.ObjectModel;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.DataService.Models;
using static SELROZO.Anywhere.DataService.Models.MobileShift;

namespace SELROZO.Anywhere.ViewModels
{
    public class CloseDaySessionReportViewModel : ViewModelBase
    {
        private List<Shift> _shiftItems;
        private IAsyncCommand _backCommand;
        private IAsyncCommand _closeOutCommand;
        private readonly IShiftService _shiftService;
        private bool _isCloseOutEnabled;
        private bool _closeOutLoading;
        private IAsyncCommand _refreshCommand;
        private bool _isRefreshing;
        private ObservableCollection<CloseDaySessionReportGroup> _shifts = new ObservableCollection<CloseDaySessionReportGroup>();

        private bool _shiftActionClicked = false;

        public CloseDaySessionReportViewModel(IShiftService shiftService)
        {
            _shiftService = shiftService;
        }

        public bool IsNoShiftStarted
        {
            get
            {
                // Computed from ShiftItems with no field of its own, so the ShiftItems setter
                // raises its change notification.
                return ShiftItems == null || ShiftItems?.Count == 0;
            }
        }

        public string DeviceName
        {
            get
            {
                return Persister.GetDeviceUniqueIdentifier();
            }
        }

        public string SubTotalDesc
        {
            get
            {
                return "Subtotal cash for " + Persister.GetDeviceUniqueIdentifier();
            }
        }

        public ObservableCollection<CloseDaySessionReportGroup> Shifts
        {
            get => _shifts;
            set => SetProperty(ref _shifts, value);
        }

        public List<Shift> ShiftItems
        {
            get { return _shiftItems; }
            set
            {
                // CloseButtonText and IsNoShiftStarted are computed from this list, so they are
                // re-raised here; without this the bound button text and empty state would stay
                // stale.
                SetProperty(ref _shiftItems, value);
                RaisePropertyChanged(() => CloseButtonText);
                RaisePropertyChanged(() => IsNoShiftStarted);
            }
        }

        public string CloseButtonText
        {
            get
            {
                // All() is true on an empty list, so null, empty or all-closed gives "Close Out";
                // one open shift among three gives "End Open Shift". The close-out command uses
                // the same test, so the label matches where it navigates.
                if (ShiftItems == null || ShiftItems?.All(s => s.ShiftClosed) == true)
                {
                    return "Close Out";
                }
                return "End Open Shift";
            }
        }

        public bool IsCloseOutEnabled
        {
            get { return _isCloseOutEnabled; }
            set { SetProperty(ref _isCloseOutEnabled, value); }
        }

        public bool CloseOutLoading
        {
            get { return _closeOutLoading; }
            set { SetProperty(ref _closeOutLoading, value); }
        }

        public override async Task ViewAppearing()
        {
            // Passes false so the pull-to-refresh spinner is not shown on a normal page
            // appearance; the refresh is awaited before the base appearing logic runs.
            await ExecuteRefresh(false);
            await base.ViewAppearing();
        }

        public IAsyncCommand RefreshCommand =>
            _refreshCommand ?? (_refreshCommand = new AsyncCommand(async () => await ExecuteRefresh()));

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { SetProperty(ref _isRefreshing, value); }
        }

        public async Task ExecuteRefresh(bool isRefreshing = true)
        {
            // Close-out stays disabled while loading so it cannot act on a stale or partly loaded
            // list; the Finally step turns these three flags back.
            CloseOutLoading = true;
            IsCloseOutEnabled = false;
            IsRefreshing = isRefreshing;

            // Asks for the local calendar day from DateTime.Now and this device's identifier; the
            // name filter lowercases each name, so any casing of "non shift user" is excluded.
            await this.DoWorkAsync<List<Shift>>()
            .Do(() => _shiftService.GetShifts(DateTime.Now.Date, Persister.GetDeviceUniqueIdentifier()).Where(c => c.Name.ToLower() != "non shift user").ToList())
            .SuppressMainLoading()
            .ThenAsync(async shiftDetails =>
            {
                if (shiftDetails != null)
                {
                    // A shift that is closed and closed out is "Reconciled", one that is closed
                    // but not closed out is "Not Reconciled", and an open shift gets null.
                    // Assigning ShiftItems afterwards raises the dependent property changes.
                    shiftDetails.ForEach(p => p.EODStatus = p.ShiftClosed && p.CloseOut ? "Reconciled" : p.ShiftClosed ? "Not Reconciled" : null);
                    ShiftItems = shiftDetails;
                }
            })
            .Finally(() =>
            {
                CloseOutLoading = false;
                IsCloseOutEnabled = true;
                IsRefreshing = false;
            })
            .OnError(r =>
            {
                DialogService.Alert("An error occurred trying to load the shifts.  Please try again.");
                CloseOutLoading = false;
                return null;
            })
            .Execute(nameof(ExecuteRefresh));
        }

        public IAsyncCommand BackCommand =>
            _backCommand ?? (_backCommand = new AsyncCommand(NavigateBack));

        public bool ShiftActionClicked
        {
            get { return _shiftActionClicked; }
            set { SetProperty(ref _shiftActionClicked, value); }
        }

        public IAsyncCommand CloseOutCommand =>
            _closeOutCommand ?? (_closeOutCommand = new AsyncCommand(
                async () =>
                {
                    // Guards against repeated taps starting a second navigation while one is still
                    // being awaited; the flag is cleared once navigation returns.
                    if (!ShiftActionClicked)
                    {
                        ShiftActionClicked = true;
                        if (ShiftItems == null || ShiftItems.All(s => s.ShiftClosed))
                        {
                            await Shell.Current.GoToAsync("EndOfDayReconciliation");
                        }
                        else
                        {
                            // Pushes IsFromShiftDetails onto the navigation context before
                            // navigating with redirect=true.
                            NavContext.Push("IsFromShiftDetails", true);
                            await Shell.Current.GoToAsync("CloseDaySession?redirect=true");
                        }
                        ShiftActionClicked = false;
                    }
                }
            ));

        #region Datebase queries

        /// <summary>
        /// Builds a new DbContext and maps every stored shift; Select is deferred, so the mapping
        /// runs only when the result is enumerated. DateTimeOffset.DateTime has Unspecified kind,
        /// which ToLocalTime treats as UTC for the start and end dates, while LastModifiedDate is
        /// not converted. An open shift keeps a null EndingDate, and demo mode reports zero ending
        /// cash.
        /// </summary>
        public IEnumerable<Shift> GetShifts()
        {
            return new DbContext().ShiftRepository.GetAll().Select(mobileShift =>
                    new Shift
                    {
                        ShiftKey = mobileShift.Id,
                        StoreKey = mobileShift.StoreKey,
                        CorrelationId = mobileShift.CorrelationId,
                        LastModifiedDate = mobileShift.LastModifiedDate.DateTime,
                        Name = mobileShift.Name,
                        PhoneNumber = mobileShift.PhoneNumber,
                        StartingDate = mobileShift.StartingDate.DateTime.ToLocalTime(),
                        Notes = mobileShift.Notes,
                        EndingDate = mobileShift.EndingDate?.DateTime.ToLocalTime(),
                        StartingCash = (decimal)mobileShift.StartingCash,
                        EndingCash = (decimal)(ShowDemoMode ? (RealmDecimal)decimal.Zero : mobileShift.EndingCash),
                        DeviceName = mobileShift.DeviceName
                    });
        }

        public IEnumerable<Shift> GetShifts(DateTime date)
        {
            // Compares only the date parts, so a shift started at any time on the same local day
            // as the argument matches, whatever time the argument carries.
            return GetShifts().Where(s => s.StartingDate.Date == date.Date);
        }
        #endregion
    }
}
