/*
 * Lets staff find students for invoicing, either by typing a search or by scanning a barcode, and
 * sends the chosen students to the StudentInvoices route. Typed text is debounced for one second
 * before the service is queried with the current SearchText. Results are sorted by name, and each
 * student gets a toggle command that allows at most five selected. A scan searches by the quoted
 * ID and navigates at once with the first match selected. Before each navigation the selection is
 * pushed into NavContext under the key named in the route. ViewAppearing resets the lists, and
 * ShutDown keeps or clears the search depending on RetainSearchText.
 */
using SELROZO.Anywhere.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using BarcodeHelper = SELROZO.Anywhere.ViewModels.Helpers.BarcodeHelper;
using Device = Xamarin.Forms.Device;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using TargetIdiom = Xamarin.Forms.TargetIdiom;
using AppBarHelper = SELROZO.Anywhere.ViewModels.Helpers.AppBarHelper;

namespace SELROZO.Anywhere.ViewModels
{
    public class InvoiceMainViewModel : RefreshableViewModel, IHandleEvents
    {
        #region Private Fields

        /// <summary>
        /// Supplies the student results for both typed searches and barcode scans.
        /// </summary>
        private readonly IStudentService _studentService;
        private LayoutOption _selectedLayout;
        private IAsyncCommand<Xamarin.Forms.TextChangedEventArgs> _searchCommand;
        private ObservableCollection<Student> _students;
        private bool _isSearchShown;
        private bool _invoicesLoading;
        private IAsyncCommand _clearCommand;
        private IAsyncCommand _nextCommand;
        private IAsyncCommand _closeCommand;
        private IList<LayoutOption> _layoutOptions = new List<LayoutOption>();
        private IAsyncCommand<Xamarin.Forms.SelectionChangedEventArgs> _selectedStudentChanged;
        private string _searchText = "";
        private string _emptyResultMessage;
        private ObservableCollection<Student> selectedStudents;
        /// <summary>
        /// Holds the token source of the newest pending debounced search; swapping in a new one
        /// cancels the previous one.
        /// </summary>
        private CancellationTokenSource _searchCancellationTokenSource;

        #endregion Private Fields

        public InvoiceMainViewModel(IStudentService studentService)
        {
            _studentService = studentService;
            // When the scanner is unregistered, the scan handler is detached so the dropped
            // scanner no longer calls into this view model.
            Subscribe<ScannerUnregisteredMessage>(m =>
            {
                if (ScannerService?.RegisteredScanner != null)
                    ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
            });
        }

        #region Public Properties

        public string EmptyResultMessage
        {
            get => _emptyResultMessage;
            set => SetProperty(ref _emptyResultMessage, value, nameof(EmptyResultMessage));
        }

        public string HeaderText
        {
            get
            {
                // Shows "Invoices" when there is no current district or its name is empty;
                // otherwise it shows the district name.
                if (AppSession?.CurrentDistrict == null)
                    return "Invoices";

                var districtName = string.IsNullOrEmpty(AppSession?.CurrentDistrict.DistrictName)
                    ? "Invoices"
                    : AppSession?.CurrentDistrict.DistrictName;

                return districtName ?? "";
            }
        }

        public LayoutOption SelectedLayout
        {
            get => _selectedLayout;
            set
            {
                // Null and equal values are ignored, so a binding cannot clear the layout or raise
                // a change for the same option.
                if (value == null) return;
                if (value.Equals(_selectedLayout)) return;
                SetProperty(ref _selectedLayout, value, nameof(SelectedLayout));
            }
        }

        public IList<LayoutOption> LayoutOptions
        {
            get => _layoutOptions;
            set => SetProperty(ref _layoutOptions, value, nameof(LayoutOptions));
        }

        public bool IsSearchShown
        {
            get
            {
                // Only phones can hide the search. On any other idiom the getter forces the flag
                // to true through the setter, which raises a change notification.
                if (Device.Idiom == TargetIdiom.Phone) return _isSearchShown;
                IsSearchShown = _isSearchShown = true;
                return _isSearchShown;
            }
            set => SetProperty(ref _isSearchShown, value, nameof(IsSearchShown));
        }

        public ObservableCollection<Student> Students
        {
            get => _students;
            set => SetProperty(ref _students, value, nameof(Students));
        }

        public ObservableCollection<Student> SelectedStudents
        {
            get => selectedStudents;
            set
            {
                if (selectedStudents != value) selectedStudents = value;
                SetProperty(ref selectedStudents, value, nameof(SelectedStudents));
                RaisePropertyChanged(nameof(SelectedStudents));
            }
        }

        /// <summary>
        /// A null selection compares as false, so the page is valid only when at least one student
        /// is selected.
        /// </summary>
        public bool IsValid => SelectedStudents?.Count > 0;

        /// <summary>
        /// Enabled only while there is search text. Clearing runs the normal search path with empty
        /// text, which after the debounce delay empties both the results and the selection.
        /// </summary>
        public IAsyncCommand ClearCommand => _clearCommand ?? (_clearCommand = new AsyncCommand(async () =>
        {
            SearchText = string.Empty;
            var args = new Xamarin.Forms.TextChangedEventArgs("", SearchText);
            if (SearchCommand.CanExecute(args)) await SearchCommand.ExecuteAsync(args);
        },
            obj => !string.IsNullOrEmpty(SearchText)));

        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value, nameof(SearchText));
        }

        public IAsyncCommand<Xamarin.Forms.TextChangedEventArgs> SearchCommand => _searchCommand ??
            (_searchCommand = new AsyncCommand<Xamarin.Forms.TextChangedEventArgs>(async t =>
            {
                // The new text is passed on only for the length check; the query itself reads
                // SearchText.
                await DelayedQueryForKeyboardTypingSearches(t.NewTextValue).ConfigureAwait(false);
            }));

        /// <summary>
        /// Debounces typing. Each call swaps in a fresh token source and cancels the previous one,
        /// so only a call not followed by another within 1000 ms reaches the search. A cancelled
        /// delay skips the continuation, which runs only on completion, and the resulting
        /// cancellation is swallowed by the catch.
        /// </summary>
        public async Task DelayedQueryForKeyboardTypingSearches(string newTextValue)
        {
            try
            {
                var cancellationToken = new CancellationTokenSource();
                // Interlocked.Exchange returns the previous source, which is then cancelled; on
                // the first call it returns null and nothing is cancelled.
                Interlocked.Exchange(ref _searchCancellationTokenSource, cancellationToken)?.Cancel();
                // The continuation runs on the synchronization context captured when this method
                // starts. Without a context the scheduler cannot be created, and that exception
                // also ends in the catch.
                await Task
                    .Delay(TimeSpan.FromMilliseconds(1000), cancellationToken.Token)
                    .ContinueWith(async task =>
                        {
                            // Empty text searches at once, which clears the lists. One or two
                            // characters do nothing, and three or more run the search: "sm" is
                            // skipped, "smi" runs. A null value fails this test but passes the
                            // next one, so it also searches.
                            if (newTextValue?.Length <= 0)
                            {
                                InvoicesLoading = true;
                                await ExecuteStudentSearchByText(false);
                                InvoicesLoading = false;
                            }
                            else if (!(newTextValue?.Length < 3))
                            {
                                InvoicesLoading = true;
                                await ExecuteStudentSearchByText(false);
                                InvoicesLoading = false;
                            }
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.OnlyOnRanToCompletion,
                        TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Always true; copied onto each student returned by a search.
        /// </summary>
        public bool IsMealPaymentEnabled => true;

        public Student Student { get; private set; }

        public bool InvoicesLoading
        {
            get => _invoicesLoading;
            set => SetProperty(ref _invoicesLoading, value, nameof(InvoicesLoading));
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Searches for the current SearchText through the DoWorkAsync builder. Empty text clears
        /// the results and the selection without calling the service. Otherwise the results are
        /// sorted by FullName and given selection commands, and an empty result sets the message
        /// shown in place of the list. Passing false for showIndicator suppresses the main loading
        /// overlay, as debounced typing and refresh do.
        /// </summary>
        private async Task ExecuteStudentSearchByText(bool showIndicator = true)
        {
            if (string.IsNullOrEmpty(SearchText))
            {
                Students?.Clear();
                SelectedStudents?.Clear();
                await RaisePropertyChanged(() => IsValid);
                return;
            }

            // The second argument negates ShowAllStudentsInInvoice and the third is always false.
            // The list is materialized inside Do, so the query runs in the work step.
            var work = this.DoWorkAsync<IEnumerable<Student>>()
                   .Do(() => _studentService.GetStudents(SearchText,
                        !AppSession.ShowAllStudentsInInvoice,
                        !true).ToList())
                   .SetLoadingMessage("Loading Students...")
                   .SuppressDialogMessages()
                   .Then(result =>
                   {
                       // Replacing the collection instead of filling it raises a single change for
                       // the whole sorted list.
                       Students = new(result.OrderBy(s => s.FullName));

                       foreach (Student student in this.Students)
                       {
                           student.IsMealPaymentEnabled = IsMealPaymentEnabled;
                           // Each command toggles the student it was created for and rebuilds
                           // SelectedStudents from every selected row. With five already selected,
                           // tapping a sixth makes the count 6, so that student is unselected and
                           // removed and a warning is shown, leaving five. IsValid is raised only
                           // when the change is accepted.
                           student.CheckCommand = new AsyncCommand<Student>(async s =>
                           {
                               student.Selected = !student.Selected;
                               SelectedStudents = new(Students.Where(x => x.Selected));
                               if (SelectedStudents?.Count > 5)
                               {
                                   student.Selected = false;
                                   SelectedStudents.Remove(student);
                                   DialogService.Alert(
                                       "Maximum limit reached. Please select up to 5 students.",
                                       title: "Warning",
                                       okButton: "OK");
                                   return;
                               }
                               await RaisePropertyChanged(() => IsValid);
                           });
                       }

                       // The empty-text case returns early above, so this normally shows "No
                       // Results Found".
                       if (Students.Count == 0)
                       {
                           EmptyResultMessage = string.IsNullOrEmpty(SearchText)
                               ? "To view Students, Search by Student First or Last Name or Student ID / Number, or by Email Address"
                               : "No Results Found";
                       }
                   })
                   .Finally(() => InvoicesLoading = false);
            // Leaves the search running but hides the main loading overlay.
            if (!showIndicator)
            {
                work.SuppressMainLoading();
            }

            await work.Execute();
        }

        /// <summary>
        /// Navigates the selected students.
        /// </summary>
        /// <param name="student">The student.</param>
        internal async Task NavigateSelectedStudents(IEnumerable<Student> student)
        {
            // The argument is only checked for null or empty. What gets pushed is the
            // SelectedStudents property, under the same key name the route passes as its key
            // value.
            if (student == null || student.Count() == 0)
                DialogService.Alert(
                    "There was a problem selecting student. Please try again.",
                    title: "Error",
                    okButton: "OK");
            else
            {
                NavContext.Push(nameof(SelectedStudents), SelectedStudents);
                await Xamarin.Forms.Shell.Current.GoToAsync($"StudentInvoices?key={nameof(SelectedStudents)}");
            }
        }

        #endregion Private Methods

        #region Commands

        public IAsyncCommand NextCommand => _nextCommand ?? (_nextCommand = new AsyncCommand(async () =>
        {
            // Passes the backing field, which is the same collection SelectedStudents returns.
            await NavigateSelectedStudents(selectedStudents);
        }));

        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
        {
            // Clears the selection list and also the selection flag on every listed student, so
            // the check commands start again from nothing selected.
            SelectedStudents?.Clear();
            Students.ToList().ForEach(x => x.Selected = false);
            await RaisePropertyChanged(() => IsValid);
        }));

        #endregion Commands

        #region Initialization

        /// <summary>
        /// Adds the grid and list layout options and selects grid first. The end-of-shift alert is
        /// shown only when shift mode is on and the alert flag is set.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            LayoutOptions.Add(new LayoutOption(LayoutType.Grid, "\uF009"));
            LayoutOptions.Add(new LayoutOption(LayoutType.List, "\uF00B"));
            SelectedLayout = LayoutOptions[0];
            SetDefaultAppBarOptions();
            AppBarHelper.SetTitleOptions(this, "Invoices");
            if (AppSession.ShiftModeEnabled && AppSession.IsEndShiftAlert)
                await LoadEndShiftAlert();
        }

        public override async Task ViewAppearing()
        {
            // Every appearance starts from empty results, an empty selection and empty search
            // text, with the search prompt as the empty-state message.
            Students = new();
            SelectedStudents = new();
            SearchText = string.Empty;
            EmptyResultMessage =
                "To view Students, Search by Student First or Last Name or Student ID / Number, or by Email Address";
            AppBarHelper.SetRightOptions(this, true);
            AppBarHelper.SetDistrictLabelText(this, HeaderText);
            await base.ViewAppearing();
        }

        public string LoggedInSessionToken { get; set; }

        public string RetainSearchText { get; set; }

        public override Task ShutDown()
        {
            // Keeps the session token seen at shutdown.
            LoggedInSessionToken = AppSession.SessionToken;
            // The search is cleared only when it differs from RetainSearchText, which then takes
            // the current text. For example, leaving with "smith" while "smith" is retained keeps
            // both the text and the results.
            if (SearchText != RetainSearchText)
            {
                RetainSearchText = SearchText;
                SearchText = string.Empty;
                Students?.Clear();
            }
            return base.ShutDown();
        }

        protected override Task Refresh()
        {
            // Pull-to-refresh reruns the current search without the main loading overlay.
            return ExecuteStudentSearchByText(false);
        }

        public void RegisterEvents()
        {
            // Attaches the scan handler only when a scanner is registered.
            if (ScannerService?.RegisteredScanner != null)
                ScannerService.RegisteredScanner.OnScan += ScannerServiceOnScan;
        }

        public void UnRegisterEvents()
        {
            // Detaches the same handler that RegisterEvents attached, again only when a scanner is
            // registered.
            if (ScannerService?.RegisteredScanner != null)
                ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
        }

        internal void ScannerServiceOnScan(object sender, string barcode)
        {
            // PrepBarcode turns the raw scan into a student ID; an empty ID stops with a warning
            // before any search runs.
            var studentId = BarcodeHelper.PrepBarcode(barcode);
            if (string.IsNullOrEmpty(studentId))
            {
                DialogService.Alert(
                    "Unable to capture barcode.  Please try again.",
                    title: "Warning",
                    okButton: "OK");
                return;
            }

            InvoicesLoading = true;
            // The ID is wrapped in double quotes for the search, so a scan giving 12345 searches
            // for "12345" with the quotes included, and both flags are false.
            var builder = this.DoWorkAsync<IEnumerable<Student>>()
                    .Do(() =>
                        _studentService.GetStudents($"\"{studentId}\"", false, false).ToList())
                    .SetLoadingMessage("Loading Students...")
                    .SuppressMainLoading()
                    .ThenAsync(async result =>
                    {
                        // Any match replaces the selection with the whole result and marks only
                        // the first student, then pushes the selection and navigates on the UI
                        // thread. No match shows a warning that names the ID.
                        if (result != null && result.Count() > 0)
                        {
                            SelectedStudents = new(result);
                            SelectedStudents.FirstOrDefault().Selected = true;
                            var route = $"StudentInvoices?key={nameof(SelectedStudents)}";
                            NavContext.Push(nameof(SelectedStudents), SelectedStudents);
                            await RunOnUiThreadAsync(() =>
                            {
                                return Xamarin.Forms.Shell.Current.GoToAsync(route);
                            });
                        }
                        else
                        {
                            DialogService.Alert($"Could not find student with ID: {studentId}",
                                title: "Warning",
                                okButton: "OK");
                        }
                    })
                    .Finally(() => InvoicesLoading = false);

            // The handler returns void, so RunSync waits here until the search and any navigation
            // finish.
            AsyncHelper.RunSync(() => builder.Execute("ScannerServiceOnScan"));
        }

        /// <summary>
        /// Camera scans take the same path as hardware scans. The camera view is closed, the result
        /// is read as a ZXing.Result, and its text is passed to ScannerServiceOnScan with no
        /// sender.
        /// </summary>
        public IAsyncCommand OnScanResultBarcodeCommand => _onScanResultBarcodeCommand ??= new AsyncCommand(async (result) =>
        {
            OpenCameraScanner = false;
            var getBarcodeValue = (result as ZXing.Result).Text;
            ScannerServiceOnScan(null, getBarcodeValue);
        });

        private IAsyncCommand _onScanResultBarcodeCommand;        
        #endregion Initialization
    }
}
