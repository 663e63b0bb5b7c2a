/*
 * Runs the meal-payment student search screen. Typed text goes through SearchCommand into a
 * debounce: each call cancels the previous one-second delay, and only a delay that finishes runs
 * ExecuteStudentSearchByText. That search queries IStudentService, fills Students sorted by name,
 * and gives each student its own AddFunds command. Barcode scans, either from a registered
 * hardware scanner through the IHandleEvents methods or from the camera command, look a student up
 * by ID and navigate to StudentMealPayment, passing the student through NavContext. ShutDown keeps
 * the search text in RetainSearchText and clears the list.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing;

namespace SELROZO.Anywhere.ViewModels
{
    public class MealPaymentViewModel : RefreshableViewModel, IHandleEvents
    {
        private readonly IStudentService _studentService;
        private IList<LayoutOption> _layoutOptions = new List<LayoutOption>();
        private LayoutOption _selectedLayout;
        private IAsyncCommand<TextChangedEventArgs> _searchCommand;
        private ObservableCollection<Student> _students;
        private bool _isSearchShown;
        private string _searchText = "";
        private bool _mealPaymentsLoading;
        private IAsyncCommand _clearCommand;
        private string _emptyResultMessage;
        private IAsyncCommand _onScanResultBarcodeCommand;
        /// <summary>
        /// Holds the token source of the newest pending search. It is swapped atomically so that
        /// only one delay is live at a time.
        /// </summary>
        private CancellationTokenSource _searchCancellationTokenSource;

        public string EmptyResultMessage
        {
            get => _emptyResultMessage;
            set => SetProperty(ref _emptyResultMessage, value);
        }
        public string HeaderText
        {
            get
            {
                // Both a missing district and an empty district name fall back to the default
                // title.
                if (AppSession?.CurrentDistrict == null)
                {
                    return "Meal Payments";
                }
                return !string.IsNullOrEmpty(AppSession?.CurrentDistrict.DistrictName)
                    ? AppSession?.CurrentDistrict.DistrictName
                    : "Meal Payments";
            }
        }
        public LayoutOption SelectedLayout
        {
            get => _selectedLayout;
            set
            {
                // Null and equal values are ignored, so a binding cannot clear the selection or
                // raise a redundant change.
                if (value == null) return;
                if (value.Equals(_selectedLayout)) return;
                SetProperty(ref _selectedLayout, value);
            }
        }
        public IList<LayoutOption> LayoutOptions
        {
            get => _layoutOptions;
            set => SetProperty(ref _layoutOptions, value);
        }
        public bool IsSearchShown
        {
            get
            {
                // Only desktop honours the stored value. On other idioms the getter forces the
                // search to shown by writing true through the setter.
                if (Device.Idiom == TargetIdiom.Desktop)
                    return _isSearchShown;

                return IsSearchShown = _isSearchShown = true;
            }
            set => SetProperty(ref _isSearchShown, value);
        }
        public ObservableCollection<Student> Students
        {
            get => _students;
            set => SetProperty(ref _students, value);
        }
        public IAsyncCommand ClearCommand
        {
            get
            {
                return _clearCommand ?? (_clearCommand = new AsyncCommand(async () =>
                {
                    // Clears the text and then runs the search with empty text. Through the
                    // debounce, that search ends by emptying Students.
                    SearchText = string.Empty;
                    var text = new TextChangedEventArgs("", SearchText);
                    if (SearchCommand.CanExecute(text))
                    {
                        await SearchCommand.ExecuteAsync(text);
                    }
                }, canExecute: (obj) =>
                {
                    // The Clear button is enabled only while there is text to clear.
                    return !string.IsNullOrEmpty(SearchText);
                }));
            }
        }
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        public IAsyncCommand<TextChangedEventArgs> SearchCommand
        {
            get
            {
                return _searchCommand ?? (_searchCommand = new AsyncCommand<TextChangedEventArgs>(async (t) =>
                {
                    await DelayedQueryForKeyboardTypingSearches(t.NewTextValue).ConfigureAwait(false);
                }));
            }
        }
        public async Task DelayedQueryForKeyboardTypingSearches(string newTextValue)
        {
            try
            {
                // Example: typing "a", "ab", "abc" quickly cancels the first two delays. Their
                // Task.Delay ends cancelled, OnlyOnRanToCompletion skips their continuations, and
                // only "abc" searches after 1000 ms.
                var searchCancellationTokenSource = new CancellationTokenSource();
                var existingSearch = Interlocked.Exchange<CancellationTokenSource>(
                    ref _searchCancellationTokenSource,
                    searchCancellationTokenSource);
                existingSearch?.Cancel();

                // The continuation runs on the synchronization context captured at call time.
                // Awaiting a continuation skipped by OnlyOnRanToCompletion throws a cancellation
                // exception, which the empty catch absorbs. The outer await ends once the async
                // lambda first yields, not when the search completes.
                await Task.Delay(TimeSpan.FromMilliseconds(1000), searchCancellationTokenSource.Token)
                    .ContinueWith(async (task) =>
                    {
                        // User seem to have finished typing their query for the search
                        if (newTextValue?.Length <= 0)
                        {
                            MealPaymentsLoading = true;
                            await ExecuteStudentSearchByText(showIndicator: false);
                            MealPaymentsLoading = false;
                        }
                        else if (newTextValue?.Length < 3)
                        {
                            return;
                        }
                        else
                        {
                            MealPaymentsLoading = true;
                            await ExecuteStudentSearchByText(showIndicator: false);
                            MealPaymentsLoading = false;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch
            {
            }
        }
        public bool IsMealPaymentEnabled => true;
        public Student Student { get; private set; }
        public bool MealPaymentsLoading
        {
            get => _mealPaymentsLoading;
            set => SetProperty(ref _mealPaymentsLoading, value);
        }

        private async Task ExecuteStudentSearchByText(bool showIndicator = true)
        {
            // Empty text clears the list without calling the service.
            if (string.IsNullOrEmpty(SearchText))
            {
                Students?.Clear();
                return;
            }

            var builder = this.DoWorkAsync<IEnumerable<Student>>()
                .Do(() => _studentService.GetStudents(SearchText, false, false, true).ToList())
                .SetLoadingMessage("Loading Students...")
                .SuppressDialogMessages()
                .Then(result =>
                {
                    // Students are sorted by FullName. Each AddFunds command captures its own loop
                    // student, so tapping a row opens that student's page.
                    Students = new ObservableCollection<Student>(result.OrderBy(s => s.FullName).ToList());
                    foreach (var student in Students)
                    {
                        student.IsMealPaymentEnabled = IsMealPaymentEnabled;
                        student.AddFundsCommand = new AsyncCommand<Student>(async (s) => await AddFunds(student));
                    }

                    if (Students.Count == 0)
                    {
                        // Shows the guidance text when the search text is empty, and "No Results
                        // Found" when a search returned nothing.
                        EmptyResultMessage = string.IsNullOrEmpty(SearchText)
                            ? "To view Students and Meal balances, Search by Student First or Last Name or Student ID / Number"
                            : "No Results Found";
                    }
                })
                .Finally(() => MealPaymentsLoading = false);

            // Typed searches and Refresh pass false so the main loading overlay stays hidden, and
            // MealPaymentsLoading is used instead.
            if (!showIndicator)
            {
                builder.SuppressMainLoading();
            }

            await builder.Execute("ExecuteStudentSearchByText");
        }

        internal async Task AddFunds(Student student)
        {
            // A null student or an empty key stops here with an alert before any service call.
            if (string.IsNullOrEmpty(student?.StudentKey))
            {
                DialogService.Alert("There was a problem selecting student. Please try again.", null, "Error");
                return;
            }

            // Reloads the full record by key and blocks on it with RunSync. The fetched student is
            // then pushed to NavContext, and its Key goes in the route.
            var builder = this.DoWorkAsync<Student>()
                .Do(() => _studentService.GetStudentByStudentKey(student?.StudentKey))
                .Then(result => { student = result; })
                .SuppressMainLoading();
            AsyncHelper.RunSync(() => builder.Execute("AddFunds"));

            NavContext.Push(student);
            await Shell.Current.GoToAsync($"StudentMealPayment?key={student.Key}");
        }

        public MealPaymentViewModel(IStudentService studentService)
        {
            _studentService = studentService;
            // When the scanner is unregistered, the scan handler is detached from it.
            Subscribe<ScannerUnregisteredMessage>((msg) =>
            {
                if (ScannerService?.RegisteredScanner != null)
                {
                    ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
                }
            });
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // Adds two layout choices with icon glyphs; the first, Tile, becomes the default
            // selection.
            LayoutOptions.Add(new LayoutOption(LayoutType.Tile, "\xF009"));
            LayoutOptions.Add(new LayoutOption(LayoutType.List, "\xF00B"));

            SelectedLayout = LayoutOptions[0];

            SetDefaultAppBarOptions();
            AppBarHelper.SetTitleOptions(this, "Meals", true);

            // The end-of-shift alert loads only when shift mode is on and an alert is pending.
            if (AppSession.ShiftModeEnabled && AppSession.IsEndShiftAlert)
            {
                await LoadEndShiftAlert();
            }
        }

        public override async Task ViewAppearing()
        {
            // Every appearance resets the list, the search text and the guidance message.
            Students = new ObservableCollection<Student>();
            SearchText = string.Empty;
            EmptyResultMessage = "To view Students and Meal balances, Search by Student First or Last Name or Student ID / Number";
            AppBarHelper.SetRightOptions(this, true);
            AppBarHelper.SetDistrictLabelText(this, HeaderText);
            await base.ViewAppearing();
        }

        protected override Task Refresh()
        {
            return ExecuteStudentSearchByText(showIndicator: false);
        }

        public void RegisterEvents()
        {
            // Attaches to whichever scanner is registered at the time; UnRegisterEvents detaches
            // the same handler.
            if (ScannerService?.RegisteredScanner != null)
            {
                ScannerService.RegisteredScanner.OnScan += ScannerServiceOnScan;
            }
        }


        public void UnRegisterEvents()
        {
            if (ScannerService?.RegisteredScanner != null)
            {
                ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
            }
        }

        /// <summary>
        /// Hold session token of Login for verification
        /// on later Page usage
        /// </summary>
        public string LoggedInSessionToken { get; set; }
        /// <summary>
        /// Used to retain search text when navigating to and from.
        /// </summary>
        public string RetainSearchText { get; set; }

        public override Task ShutDown()
        {
            // The current session token is recorded on every shutdown. If the text matches the
            // retained value, nothing else is touched; otherwise the text is saved, and then the
            // text and the list are cleared.
            LoggedInSessionToken = AppSession.SessionToken;
            if (SearchText == RetainSearchText)
            {
                return base.ShutDown();
            }
            RetainSearchText = SearchText;
            SearchText = string.Empty;
            Students?.Clear();
            return base.ShutDown();
        }

        private void ScannerServiceOnScan(object sender, string barcode)
        {
            // The raw barcode is normalised by PrepBarcode, and an empty result is reported as an
            // unreadable scan.
            var studentId = BarcodeHelper.PrepBarcode(barcode);
            if (string.IsNullOrEmpty(studentId))
            {
                DialogService.Alert("Unable to capture barcode.  Please try again.", null, "Warning");
                return;
            }

            MealPaymentsLoading = true;
            AsyncHelper.RunSync(() =>
                this.DoWorkAsync<IEnumerable<Student>>()
                    .Do(() => _studentService.GetStudents($"\"{studentId}\"", false, false, true).ToList())
                    .SetLoadingMessage("Loading Students...")
                    .SuppressMainLoading()
                    .ThenAsync(async result =>
                    {
                        if (result?.Count() > 0)
                        {
                            NavContext.Push(result.FirstOrDefault());
                            var route = $"StudentMealPayment?key={result.FirstOrDefault().Key}";
                            await RunOnUiThreadAsync(() => Shell.Current.GoToAsync(route));
                        }
                        else
                        {
                            DialogService.Alert($"Could not find student with ID: {studentId}", null, "Warning");
                        }
                    })
                    .Finally(() => MealPaymentsLoading = false)
                    .Execute("ScannerServiceOnScan"));
        }

        public IAsyncCommand OnScanResultBarcodeCommand =>
                   _onScanResultBarcodeCommand ?? (_onScanResultBarcodeCommand =
                       new AsyncCommand(async result =>
                       {
                           // The camera overlay is closed, and the decoded text is routed into the
                           // same handler as hardware scans.
                           OpenCameraScanner = false;
                           ScannerServiceOnScan(null, (result as Result).Text);
                       }));
    }
}
