/*
 * Backs a product detail screen where a product is set up for sale, with or without a student:
 * picking a stock option, quantity and form values, working out price, tax and totals, and letting
 * admins change the product picture or a stock option's barcode. Setting Product runs InitProduct,
 * which resets the student and stock option state. Choosing a student then reloads or refilters
 * the stock options. Choosing a stock option recomputes Price and SpecialPrice, which feed Total,
 * Tax and SubTotal. Hardware scans and camera scans both end in ScannerServiceOnScan, and the
 * validation getters set error text as a side effect whenever a binding reads them.
 */
using FFImageLoading;
using Microsoft.AppCenter.Crashes;
using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.DirtyMonitoring;
using SELROZO.Anywhere.ViewModels.Helpers;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Telerik.XamarinForms.DataControls.ListView;
using ZXing;

namespace SELROZO.Anywhere.ViewModels
{
    public abstract class ProductDetailViewModelBase : ViewModelBase, IProductStudentSearch, IHandleEvents
    {
        private Product _product;
        private ObservableCollection<WebForm> _webForms = new ObservableCollection<WebForm>(new List<WebForm>());
        private IList<StockOption> _stockOptions = new List<StockOption>();
        private readonly IStudentService _studentService;
        private readonly IStoreService _storeService;
        private StockOption _selectedStockOption;
        /// <summary>
        /// Holds the option from a freshly loaded list whose StockOptionID matches the current
        /// selection, so the user's choice can survive a change of student.
        /// </summary>
        private StockOption _prevSelectedStockOption;
        private bool _enableStudents;
        private bool _studentRequired;
        private decimal _price;
        private decimal _specialPrice;
        private int _selectedQuantity;
        private IAsyncCommand<TextChangedEventArgs> _textChangedCommand;
        private string _studentErrorMessage = string.Empty;
        protected Student _selectedStudent;
        private bool _loadingStockOptions;
        private IAsyncCommand _choosePictureCommand;

        private bool _isDefaultStockOption;

        /// <summary>
        /// Per-student purchase data from the last CheckProductAvailability call. It starts empty
        /// so that StudentChangedCommand can read its StockOptions before any check has run. Its
        /// StockOptionPrice values become the stock options' special prices.
        /// </summary>
        private ProductStudentData productStudentData = new ProductStudentData();

        private IAsyncCommand _saveBarcodeCommand;

        private IAsyncCommand _cancelCommand;

        private ICommand _showHideBarcode;

        private bool _isBarcodeModalShowing;

        public abstract IAsyncCommand TicketCommand { get; }

        public abstract IAsyncCommand ClearButtonClickedCommand { get; }

        protected ProductDetailViewModelBase(IImageService imageService, IProductService productService, IStudentService studentService, IMedia media, IStoreService storeService)
        {
            _imageService = imageService;
            ProductService = productService;
            _studentService = studentService;
            _storeService = storeService;
            _media = media;
            // Detaches the scan handler from the scanner being unregistered, so scans from that
            // scanner stop reaching this view model even if UnRegisterEvents is never called.
            this.Subscribe<ScannerUnregisteredMessage>(msg =>
            {
                if (ScannerService?.RegisteredScanner != null)
                {
                    ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
                }
            });
        }

        /// <summary>
        /// When this matches a reloaded option's barcode in StudentChangedCommand, that option is
        /// chosen ahead of the previous selection and the first option.
        /// </summary>
        protected string Barcode { get; set; }

        public Product Product
        {
            get { return _product; }
            set
            {
                // The field must be set before InitProduct runs, because InitProduct reads the new
                // Product. IsQuantityEnabled is raised by name because it derives from
                // Product.AllowSetQuantity.
                SetProperty(ref _product, value);
                InitProduct();
                RaisePropertyChanged("IsQuantityEnabled");
            }
        }

        /// <summary>
        /// Builds a new collection of 1 to 100 on every read, so the quantity picker offers exactly
        /// those values and each read gets a fresh instance.
        /// </summary>
        [IsDirtyMonitoring]
        public ObservableCollection<int> ItemQuantities => new ObservableCollection<int>(Enumerable.Range(1, 100));

        public bool IsQuantityEnabled => Product?.AllowSetQuantity ?? false;

        public bool IsAdmin => AppSession.UserSettings.IsAdmin;

        [IsDirtyMonitoring]
        public ObservableCollection<WebForm> WebForms
        {
            get { return _webForms; }
            set
            {
                SetProperty(ref _webForms, value);
                RaisePropertyChanged("WebFormsVisible");
            }
        }

        public bool WebFormsVisible => Product?.WebForms?.Any() ?? false;

        public bool StudentRequired
        {
            get { return _studentRequired; }
            set { SetProperty(ref _studentRequired, value); }
        }

        public bool EnableStudents
        {
            get { return _enableStudents; }
            set { SetProperty(ref _enableStudents, value); }
        }

        /// <summary>
        /// With one option, EnableStockOptions is true while StockOptionSelectorVisible stays
        /// false, because the selector needs at least two options.
        /// </summary>
        public bool EnableStockOptions => StockOptions?.Any() == true;

        public bool LoadingStockOptions
        {
            get { return _loadingStockOptions; }
            set { SetProperty(ref _loadingStockOptions, value); }
        }

        public bool IsDefaultStockOption
        {
            get { return _isDefaultStockOption; }
            set { SetProperty(ref _isDefaultStockOption, value); }
        }

        public bool StockOptionSelectorVisible => (StockOptions?.Count() ?? 0) > 1;

        public bool IsBarcodeModalShowing
        {
            get => _isBarcodeModalShowing;
            set => SetProperty(ref _isBarcodeModalShowing, value);
        }

        public bool HasStockOptionBarcode => !string.IsNullOrEmpty(SelectedStockOption?.Barcode);

        /// <summary>
        /// Both derived flags depend on the list, so they are raised whenever it is replaced.
        /// </summary>
        public IList<StockOption> StockOptions
        {
            get { return _stockOptions; }
            set
            {
                SetProperty(ref _stockOptions, value);
                RaisePropertyChanged(nameof(EnableStockOptions));
                RaisePropertyChanged(nameof(StockOptionSelectorVisible));
            }
        }

        [IsDirtyMonitoring]
        public Student SelectedStudent
        {
            get { return _selectedStudent; }
            set
            {
                // For a required student, a null or nameless value sets "Student Required" before
                // the equality check, so even reassigning the same empty value raises the error.
                if (StudentRequired)
                {
                    if (value?.FirstName == null)
                    {
                        StudentErrorMessage = "Student Required";
                        IsStudentError = true;
                    }
                }
                if (_selectedStudent == value) { return; }
                SetProperty(ref _selectedStudent, value);
                // A student with a key is passed to StudentChangedCommand, which reloads the
                // options from the service and picks the selection itself, so the rest of the
                // setter is skipped. If CanExecute returns false, the list is left unchanged and
                // only the reselection below runs.
                if (!string.IsNullOrEmpty(value?.StudentKey))
                {
                    if (StudentChangedCommand.CanExecute(value))
                    {
                        StudentChangedCommand.Execute(value);
                        return;
                    }
                }
                else
                {
                    // With no key, including a null student, the product's own options are
                    // refiltered. SetProperty has already stored the new student, so
                    // FilterStockOptions sees it.
                    StockOptions = Product?.StockOptions != null ? FilterStockOptions(Product.StockOptions) : new List<StockOption>();
                }
                // Keeps the user's choice across the rebuilt list by StockOptionID. For example,
                // old ID 7 still present gives that instance from the new list; if it is absent,
                // PrevSelectedStockOption becomes null and the first option is chosen.
                if (StockOptions?.Any() == true)
                {
                    if (SelectedStockOption != null)
                    {
                        PrevSelectedStockOption = StockOptions?.Where(p => p.StockOptionID == SelectedStockOption.StockOptionID).FirstOrDefault();
                    }
                    SelectedStockOption = PrevSelectedStockOption ?? StockOptions?.FirstOrDefault();
                }
            }
        }

        public IProductService ProductService { get; }

        /// <summary>
        /// Enumerating a Queue in reverse yields the most recently enqueued student first. A new
        /// collection is built on each read.
        /// </summary>
        public ObservableCollection<Student> RecentStudents => AppSession.StudentsQueue.Reverse().ToList().ToObservableCollection();

        private bool _isQueueItemSource;
        /// <summary>
        /// Switches the student suggestions between the recent-students queue and a service search
        /// (see TextChangedCommand), and resizes the header row and suggestion view to match.
        /// </summary>
        public bool IsQueueItemSource
        {
            get => _isQueueItemSource;
            set
            {
                SetProperty(ref _isQueueItemSource, value);
                RaisePropertyChanged(nameof(RecentHeaderRowHeight));
                RaisePropertyChanged(nameof(SuggestionViewHeight));
            }
        }

        private bool _scanBarcodePopup;

        public bool ScanBarcodePopup
        {
            get => _scanBarcodePopup;
            set
            {
                SetProperty(ref _scanBarcodePopup, value);
                RaisePropertyChanged(() => ScanBarcodePopup);
            }
        }

        private string _barcodeFieldType;

        public string BarcodeFieldType
        {
            get => _barcodeFieldType;
            set
            {
                SetProperty(ref _barcodeFieldType, value);
                RaisePropertyChanged(() => BarcodeFieldType);
            }
        }

        private IAsyncCommand _closeCommand;

        /// <summary>
        /// Only hides the scan popup; nothing is scanned or saved.
        /// </summary>
        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
        {
            ScanBarcodePopup = false;
        }));

        private IAsyncCommand _barcodeScanCommand;

        /// <summary>
        /// Aborts unless the camera permission is granted. The command parameter is stored as text
        /// in BarcodeFieldType, and the opened popup returns its result through
        /// OnScanResultBarcodeCommand.
        /// </summary>
        public IAsyncCommand BarcodeScanCommand => _barcodeScanCommand ?? (_barcodeScanCommand = new AsyncCommand(async e =>
        {
            if (await this.CheckPermissionAsync(new Permissions.Camera()) != PermissionStatus.Granted) { return; }
            BarcodeFieldType = e.ToString();
            ScanBarcodePopup = true;
        }));

        private IAsyncCommand _barcodeScanStudentIDCommand;

        /// <summary>
        /// Behaves exactly like BarcodeScanCommand; the two differ only in the parameter the view
        /// passes in.
        /// </summary>
        public IAsyncCommand BarcodeScanStudentIDCommand => _barcodeScanStudentIDCommand ?? (_barcodeScanStudentIDCommand = new AsyncCommand(async e =>
        {
            if (await this.CheckPermissionAsync(new Permissions.Camera()) != PermissionStatus.Granted) { return; }
            BarcodeFieldType = e.ToString();
            ScanBarcodePopup = true;
        }));

        private IAsyncCommand _onScanResultBarcodeCommand;

        /// <summary>
        /// Closes the popup and sends the ZXing Result text into the same handler that hardware
        /// scanners use, with a null sender.
        /// </summary>
        public IAsyncCommand OnScanResultBarcodeCommand => _onScanResultBarcodeCommand ?? (_onScanResultBarcodeCommand = new AsyncCommand(async result =>
        {
            ScanBarcodePopup = false;
            ScannerServiceOnScan(null, (result as Result).Text);
        }));

        public int RecentHeaderRowHeight => IsQueueItemSource ? 20 : 0;

        /// <summary>
        /// For example, a queue source gives 230 on a tablet and 130 on a phone, while search
        /// results give 200 and 100. Any idiom other than Phone gets the larger size.
        /// </summary>
        public int SuggestionViewHeight => IsQueueItemSource ? Device.Idiom != TargetIdiom.Phone ? 230 : 130 : Device.Idiom != TargetIdiom.Phone ? 200 : 100;

        /// <summary>
        /// Toggling in either direction restores Barcode from OriginalBarcode, which discards
        /// unsaved edits made in the modal. Only admins pass the CanExecute check.
        /// </summary>
        public ICommand ShowHideBarcodeModalCommand => _showHideBarcode ?? (_showHideBarcode = new SyncCommand(() =>
        {
            IsBarcodeModalShowing = !IsBarcodeModalShowing;
            if (SelectedStockOption != null)
            {
                SelectedStockOption.Barcode = SelectedStockOption.OriginalBarcode;
            }
            RaisePropertyChanged(nameof(SelectedStockOption));
        }, () => AppSession.UserSettings.IsAdmin));

        /// <summary>
        /// A new command is built on every read, so the CanExecute and Execute calls in the
        /// SelectedStudent setter act on separate instances. It loads the stock options for this
        /// product and student while showing only the local loading flag. The Finally step clears
        /// that flag and re-raises the selection and the list, so the view rebinds after the load.
        /// </summary>
        internal IAsyncCommand<Student> StudentChangedCommand => new AsyncCommand<Student>(async s =>
        {
            LoadingStockOptions = true;
            await this.DoWorkAsync<IEnumerable<StockOption>>()
                .Do(() => ProductService.GetStockOptions(Product?.ProductKey, s.StudentKey, null))
                .SuppressMainLoading()
                .SetLoadingMessage("Loading Stock Options...")
                .Then(async stockOptions =>
                {
                    // This must run before the price overlay below, because
                    // CheckProductAvailability replaces productStudentData, whose StockOptionPrice
                    // values become special prices.
                    if (IsBlueBearEnabled)
                        await CheckProductAvailability(s);

                    if (stockOptions != null && stockOptions.Any())
                    {
                        var studentSpecificStockOptions = FilterStockOptions(stockOptions);
                        if (productStudentData.StockOptions != null)
                        {
                            var productStudentDataStockOptions = productStudentData.StockOptions;
                            if (productStudentDataStockOptions?.Count > 0)
                            {
                                foreach (var stockoption in studentSpecificStockOptions)
                                {
                                    // Each option's SpecialPrice is replaced by the matching
                                    // StockOptionPrice. An option with no match gets
                                    // Convert.ToDecimal of null, which is 0, and the
                                    // SelectedStockOption setter treats 0 as no special price.
                                    stockoption.SpecialPrice = Convert.ToDecimal(productStudentDataStockOptions.Where(g => g.StockOptionID == stockoption.StockOptionID)?.FirstOrDefault()?.StockOptionPrice);
                                }
                            }
                        }

                        StockOptions = studentSpecificStockOptions;
                        // If the current option's ID is missing from this student's list, a notice
                        // naming it is shown through IsStockOption, and a default is chosen below.
                        if (SelectedStockOption != null)
                        {
                            PrevSelectedStockOption = StockOptions?.Where(p => p.StockOptionID == SelectedStockOption.StockOptionID).FirstOrDefault();
                            if (PrevSelectedStockOption == null)
                            {
                                StockOptionNotifyMessage = "Default stock option selected, previously selected stock option '" + SelectedStockOption.DisplayName + "' is not available for this student";
                                IsStockOption = true;
                            }
                            else
                            {
                                IsStockOption = false;
                            }
                        }
                        else
                        {
                            IsStockOption = false;
                        }

                        // Selection precedence on the UI thread: first the option whose barcode
                        // equals Barcode, then the previously chosen option, then the first
                        // option. For example, Barcode matching option 3 wins even if option 1 was
                        // chosen before.
                        RunOnUiThread(() =>
                        {
                            SelectedStockOption = StockOptions?.FirstOrDefault(x => x?.Barcode?.Equals(Barcode) == true) ?? PrevSelectedStockOption ?? StockOptions?.FirstOrDefault();
                        });
                    }
                })
                .Finally(async () =>
                {
                    LoadingStockOptions = false;
                    RaisePropertyChanged(nameof(SelectedStockOption));
                    RaisePropertyChanged(nameof(StockOptions));
                })
                .Execute(nameof(StudentChangedCommand));
        });

        /// <summary>
        /// Admin only. On success, OriginalBarcode catches up with Barcode and a cache invalidation
        /// for the product is published. On any error, the edit is rolled back to OriginalBarcode
        /// and the alert tells a duplicate barcode within the store apart from other failures. The
        /// helper's own dialogs are suppressed because OnError shows these alerts.
        /// </summary>
        public IAsyncCommand SaveBarcodeCommand => _saveBarcodeCommand ?? (_saveBarcodeCommand = new AsyncCommand(async () =>
        {
            IsBarcodeModalShowing = false;
            LoadingStockOptions = true;
            
            // This early exit clears the loading flag itself, because the Finally step below is
            // not reached on this path.
            if (!SelectedStockOption.BarcodeChanged)
            {
                LoadingStockOptions = false;
                return;
            }

            await this.DoWorkAsync<IEnumerable<StockOption>>()
                .Do(() => ProductService.UpdateBarcode(Product, SelectedStockOption, SelectedStockOption.Barcode))
                .Then(response =>
                {
                    if (response == null) { return; }
                    SelectedStockOption.OriginalBarcode = SelectedStockOption.Barcode;
                    this.Publish(new InvalidateCacheMessage(this, Product?.ProductKey, true));
                })
                .SuppressDialogMessages()
                .OnError(ex =>
                {
                    SelectedStockOption.Barcode = SelectedStockOption.OriginalBarcode;
                    if (ex is DuplicateBarcodeException duplicateBarcodeException)
                    {
                        DialogService.Alert($"Barcode {duplicateBarcodeException.Barcode} is already being used. Barcodes must be unique per store, please enter a unique barcode.", null, "Error", "OK");
                    }
                    else
                    {
                        DialogService.Alert($"Unable to save barcode. Please try again.", null, "Error", "OK");
                    }

                    ScanBarcodePopup = false;
                    return null;
                })
                .SuppressMainLoading()
                .SetLoadingMessage("Saving Barcode...")
                .Finally(async () =>
                {
                    LoadingStockOptions = false;
                    RaisePropertyChanged(nameof(SelectedStockOption));
                    RaisePropertyChanged(nameof(HasStockOptionBarcode));
                })
                .Execute(nameof(SaveBarcodeCommand));
        }, obj => AppSession.UserSettings.IsAdmin));

        public IAsyncCommand CancelCommand => _cancelCommand ?? (_cancelCommand = new AsyncCommand(async () =>
        {
            await CloseIfClean();
        }));

        /// <summary>
        /// CheckDirty decides whether to navigate based on the dirty monitoring turned on in
        /// Initialize. The route ".." pops one Shell level.
        /// </summary>
        protected async Task CloseIfClean()
        {
            await CheckDirty(async () => await Shell.Current.GoToAsync("..")); 
        }

        private IMedia _media;
        private IImageService _imageService;

        private const string CameraKey = "Camera";
        private const string LibraryKey = "Library";
        /// <summary>
        /// Admin only. The action sheet returns the text of the chosen button; Cancel or a
        /// dismissed sheet falls to default and returns. The camera needs camera and both storage
        /// permissions, while the library needs storage read. A denied library read leaves the
        /// stream null, which OnPicture ignores. Pictures are limited to 400 on the longer side at
        /// quality 95.
        /// </summary>
        public IAsyncCommand ChoosePictureCommand => _choosePictureCommand ?? (_choosePictureCommand = new AsyncCommand(async () =>
        {
            var pictureChooser = _media;
            await pictureChooser.Initialize();

            string result = await DialogService.DisplayActionSheet("Product Picture", "Cancel", null, CameraKey, LibraryKey) ;

            Stream stream = null;

            switch (result)
            {
                case CameraKey:
                    {
                        var permissions = new List<PermissionStatus>
                        {
                            await this.CheckPermissionAsync(new Permissions.Camera()),
                            await this.CheckPermissionAsync(new Permissions.StorageRead()),
                            await this.CheckPermissionAsync(new Permissions.StorageWrite())
                        };
                        if (permissions.All(x => x == PermissionStatus.Granted))
                        {
                            using (var file = await pictureChooser.TakePhotoAsync(new StoreCameraMediaOptions { MaxWidthHeight = 400, CompressionQuality = 95 }))
                            {
                                stream = file?.GetStream();
                            }
                        }
                        else { return; }
                    }
                    break;
                case LibraryKey:
                    if (await this.CheckPermissionAsync(new Permissions.StorageRead()) != PermissionStatus.Granted) { }
                    else
                    {
                        using (var file = await pictureChooser.PickPhotoAsync(new PickMediaOptions { MaxWidthHeight = 400, CompressionQuality = 95 }))
                        {
                            stream = file?.GetStream();
                        }
                    }
                    break;
                default:
                    return;
            }

            try
            {
                await OnPicture(stream);
            }
            catch (Exception ex)
            {
                // The exception is logged at two levels, reported to App Center and shown as a
                // generic alert, so the command itself does not rethrow. The finally block
                // disposes the stream and raises Product so the new image rebinds.
                Log.Info(() => $"[{this.GetType().Name}] On Capture Picture Exception: {ex.Message}", null, nameof(ChoosePictureCommand));
                Log.Debug(() => $"[{this.GetType().Name}] On Capture Picture Exception: {ex}", null, nameof(ChoosePictureCommand));
                Crashes.TrackError(ex);
                DialogService.Alert("An error occurred updating the image.  Please try again.");
            }
            finally
            {
                stream?.Dispose();
                RaisePropertyChanged(nameof(Product));
            }
        }, obj => AppSession.UserSettings.IsAdmin));

        public IList<Student> Students
        {
            get => _students;
            set => SetProperty(ref _students, value);
        }

        public StudentAutoCompleteFilter StudentFilter
        {
            get => _studentFilter;
            set => SetProperty(ref _studentFilter, value);
        }

        private IList<Student> _students = new List<Student>();
        private StudentAutoCompleteFilter _studentFilter;

        /// <summary>
        /// In search mode, commas are removed before querying. Results are limited to one school
        /// only when the show-all-students setting is off and exactly one school is returned; for
        /// example, two schools means no school filter. In queue mode, the recent students replace
        /// the list, newest first.
        /// </summary>
        public IAsyncCommand<TextChangedEventArgs> TextChangedCommand => _textChangedCommand ?? (_textChangedCommand = new AsyncCommand<TextChangedEventArgs>(async e =>
        {
            if (!IsQueueItemSource)
            {
                var searchText = e.NewTextValue ?? "";
                var schools = _storeService.GetSchools("").ToList();
                bool filterBySingleSchool = !AppSession.UserSettings.ShowAllStudentsInProduct && schools.Count == 1;
                string assignedSchoolNumber = filterBySingleSchool ? schools?.FirstOrDefault()?.SchoolNumber : null;

                await this.DoWorkAsync<IEnumerable<Student>>()
                .Do(() => _studentService.GetStudents(searchText.Replace(",", string.Empty), false, RequiresActive, false, Product?.ProductKey, assignedSchoolNumber))
                .Then(results => Students = results?.ToList() ?? new List<Student>())
                .SuppressMainLoading()
                .Execute(nameof(TextChangedCommand));
            }
            else
            {
                Students = AppSession.StudentsQueue.Reverse().ToList();
            }
        }));

        /// <summary>
        /// This value is passed to every student search. RequiredActive and RequiredAll ask for
        /// active students only. The other prompt types, an unlisted value or a null Product give
        /// false.
        /// </summary>
        private bool RequiresActive
        {
            get
            {
                switch (Product?.PromptStudentName)
                {
                    case PromptForStudentType.Optional:
                        return false;
                    case PromptForStudentType.RequiredActive:
                        return true;
                    case PromptForStudentType.Required:
                        return false;
                    case PromptForStudentType.ScanRequired:
                        return false;
                    case PromptForStudentType.RequiredAll:
                        return true;
                }
                return false;
            }
        }

        private ICommand<Student> _suggestionSelectedCommand;
        /// <summary>
        /// With an empty recent queue, the suggestion is taken as it is. Otherwise the student
        /// number is searched again for this product. A student who is no longer returned is
        /// removed from the queue, which is rebuilt in its old order, and the user is alerted.
        /// IsNewStudentSelected records an accepted choice.
        /// </summary>
        public virtual ICommand<Student> SuggestionSelectedCommand => _suggestionSelectedCommand ?? (_suggestionSelectedCommand = new SyncCommand<Student>(async s =>
        {
            if (AppSession.StudentsQueue.Count() == 0)
            {
                SelectedStudent = s;
                IsNewStudentSelected = true;
            }
            else
            {
                await this.DoWorkAsync<IEnumerable<Student>>()
                .Do(() => _studentService.GetStudents(s.StudentNumber, false, RequiresActive, false, Product?.ProductKey))
                .Then(results =>
                {
                    Students = results?.ToList() ?? new List<Student>();
                    if (Students.Any(x => x.StudentNumber == s.StudentNumber))
                    {
                        SelectedStudent = s;
                        IsNewStudentSelected = true;
                    }
                    else
                    {
                        List<Student> students = AppSession.StudentsQueue.ToList();
                        students.Remove(s);
                        AppSession.StudentsQueue = new Queue<Student>(students);
                        DialogService.Alert("The selected student is no more associated to this product.");
                    }
                })
                .SuppressMainLoading()
                .Execute(nameof(SuggestionSelectedCommand));
            }

        }));
        /// <summary>
        /// Runs on a pool thread. Header forms are skipped, and every other form whose IsValid is
        /// false is listed by label after a Student line when a required student is missing. For
        /// example: "...format: \nStudent\nEmail\n". Returns false after the alert and true
        /// otherwise.
        /// </summary>
        protected Task<bool> CheckProductValid()
        {
            return Task.Run(() =>
            {
                var fields = WebForms?.Where(x => x.Type != WebFormType.Header && !x.IsValid)?.ToList() ?? new List<WebForm>(Enumerable.Empty<WebForm>());
                if (fields.Any() || StudentRequired && SelectedStudent == null)
                {
                    var message = "The following field(s) are required or are in the incorrect format: \n";
                    if (StudentRequired && SelectedStudent == null)
                    {
                        message += "Student\n";
                    }

                    fields.ForEach(i => message = message + i.Label + "\n");
                    DialogService.Alert(message);
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// Only non-empty values are included, keyed by FormFieldKey. Dictionary.Add throws if two
        /// forms share a key, and WebForms must not be null here.
        /// </summary>
        protected Dictionary<string, string> GetFormFields()
        {
            var formFields = new Dictionary<string, string>();
            if (WebForms.Count > 0)
            {
                foreach (var webForm in WebForms)
                {
                    if (!string.IsNullOrEmpty(webForm.Value))
                    {
                        formFields.Add(webForm.FormFieldKey, webForm.Value);
                    }
                }
            }

            return formFields;
        }

        /// <summary>
        /// Setting Price re-raises SubTotal, Total and Tax, because all three are computed from it.
        /// </summary>
        [IsDirtyMonitoring]
        public decimal Price
        {
            get { return _price; }
            set
            {
                SetProperty(ref _price, value);
                RaisePropertyChanged(nameof(SubTotal));
                RaisePropertyChanged(nameof(Total));
                RaisePropertyChanged(nameof(Tax));
            }
        }

        public decimal SpecialPrice
        {
            get { return _specialPrice; }
            set
            {
                SetProperty(ref _specialPrice, value);
                RaisePropertyChanged(nameof(SubTotal));
                RaisePropertyChanged(nameof(Total));
                RaisePropertyChanged(nameof(Tax));
            }
        }

        /// <summary>
        /// This setter does not use SetProperty, so it raises all four notifications even when the
        /// value is unchanged.
        /// </summary>
        private bool _isAvailSpecialPrice;
        public bool IsAvailSpecialPrice
        {
            get { return _isAvailSpecialPrice; }
            set
            {
                _isAvailSpecialPrice = value;
                RaisePropertyChanged(nameof(IsAvailSpecialPrice));
                RaisePropertyChanged(nameof(SubTotal));
                RaisePropertyChanged(nameof(Total));
                RaisePropertyChanged(nameof(Tax));
            }
        }

        /// <summary>
        /// Total is the amount before tax, and SubTotal adds the tax to it. For example, Price 10,
        /// no special price and quantity 2 give Total 20; store tax 8 gives Tax 1.60 and SubTotal
        /// 21.60.
        /// </summary>
        public decimal SubTotal => Total + Tax;

        /// <summary>
        /// A nonzero SpecialPrice replaces Price per unit. For example, Price 10, SpecialPrice 8
        /// and quantity 3 give 24.
        /// </summary>
        public decimal Total => (SpecialPrice != 0 ? SpecialPrice : Price) * SelectedQuantity;

        /// <summary>
        /// The rate is a percentage: the store's SalesTax if nonzero, otherwise the district's,
        /// otherwise 0. For a product that is not taxable, the result is multiplied by 0.
        /// </summary>
        public decimal Tax => Total * (((Product?.Store?.SalesTax ?? 0) != 0 ? (Product?.Store?.SalesTax ?? 0) : (AppSession?.CurrentDistrict?.SalesTax ?? 0)) / 100) * (Product?.Taxable == true ? 1 : 0);

        /// <summary>
        /// Extracts the tax already included in Total using rate/(rate+100). For example, Total 20
        /// at rate 8 gives 20*8/108, about 1.48. It uses the same store-then-district rule and
        /// Taxable check as Tax.
        /// </summary>
        public decimal GST => Total * ((Product?.Store?.SalesTax ?? 0) != 0
            ? (Product?.Store?.SalesTax ?? 0) / ((Product?.Store?.SalesTax ?? 0) + 100)
            : (AppSession.CurrentDistrict?.SalesTax ?? 0) / ((AppSession.CurrentDistrict?.SalesTax ?? 0) + 100)) * (Product?.Taxable == true ? 1 : 0);

        public StockOption PrevSelectedStockOption
        {
            get => _prevSelectedStockOption;
            set => SetProperty(ref _prevSelectedStockOption, value);
        }

        [IsDirtyMonitoring]
        public StockOption SelectedStockOption
        {
            get { return _selectedStockOption; }
            set
            {
                // Null and the current option are ignored, so the list cannot clear an existing
                // selection.
                if (_selectedStockOption == value || value == null)
                {
                    return;
                }
                // The old option's price shows whether Price was customised: if Price still equals
                // it, the new option's price replaces it. On the first selection, both are 0.
                decimal previousSelectedStockOptionPrice = 0.0M;
                if (_selectedStockOption != null)
                {
                    previousSelectedStockOptionPrice = _selectedStockOption.Price;
                }
                var isPresentInSpecificStockOptions = StockOptions?.Where(p => p.StockOptionID == SelectedStockOption?.StockOptionID).FirstOrDefault();
                if (isPresentInSpecificStockOptions != null)
                {
                    StockOptionNotifyMessage = string.Empty;
                    IsStockOption = false;
                }
                SetProperty(ref _selectedStockOption, value);
                IsDefaultStockOption = value.IsStandardOption;
                RaisePropertyChanged(nameof(Total));
                RaisePropertyChanged(nameof(Tax));
                RaisePropertyChanged(nameof(SubTotal));
                RaisePropertyChanged(nameof(HasStockOptionBarcode));

                RaisePropertyChanged(() => IsValidStudent);
                RaisePropertyChanged(() => IsValidQuantity);
                RaisePropertyChanged(() => IsValidProduct);

                // With AllowSetPrice, for example: old option 5 with Price 5, new option 7, gives
                // Price 7. If Price was edited to 6, it is kept. If Price was edited to 0 and the
                // new option is non-standard at 7, a confirmation is started without being
                // awaited, so this setter finishes first.
                if (_product.AllowSetPrice)
                {
                    if (previousSelectedStockOptionPrice != Price)
                    {
                        if (Price == 0.0M && !IsDefaultStockOption && _selectedStockOption.Price != 0.0M)
                        {
                            _ = ConfirmStockOptionPriceResetAsync();
                        }
                    }
                    else
                    {
                        Price = _selectedStockOption.Price;
                    }
                }
                else
                {
                    Price = _selectedStockOption.Price;
                }
                // A special price equal to the price counts as no discount and is stored as 0. For
                // example, Price 10 with special 10 gives 0, and special 8 gives 8;
                // IsAvailSpecialPrice follows that value.
                SpecialPrice = _selectedStockOption.Price != _selectedStockOption.SpecialPrice ? _selectedStockOption.SpecialPrice : 0;
                IsAvailSpecialPrice = SpecialPrice != 0;
            }
        }

        /// <summary>
        /// Text that cannot be parsed sets 0, which the SelectedQuantity getter turns back into 1.
        /// For example, "abc" gives 1 and "4" gives 4.
        /// </summary>
        public string QuantityString
        {
            get => SelectedQuantity.ToString();
            set
            {
                if (int.TryParse(value, out int quantity))
                {
                    SelectedQuantity = quantity;
                    return;
                }
                SelectedQuantity = 0;
            }
        }

        [IsDirtyMonitoring]
        public int SelectedQuantity
        {
            // Reading a zero quantity resets it to 1 through the setter, which also raises the
            // total notifications. The getter therefore returns 1 for the field's initial value of
            // 0.
            get
            {
                if (_selectedQuantity == 0)
                {
                    SelectedQuantity = _selectedQuantity = 1;
                }
                return _selectedQuantity;
            }
            set
            {
                if (_selectedQuantity == value) { return; }
                SetProperty(ref _selectedQuantity, value);
                RaisePropertyChanged(nameof(Total));
                RaisePropertyChanged(nameof(Tax));
                RaisePropertyChanged(nameof(SubTotal));
            }
        }

        /// <summary>
        /// Attaches the handler to whichever scanner is registered at call time. Each += adds
        /// another delegate, so calls must be paired with UnRegisterEvents to avoid handling each
        /// scan twice.
        /// </summary>
        public void RegisterEvents()
        {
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

        public override async Task Initialize()
        {
            // Turned on before base.Initialize, so the properties marked IsDirtyMonitoring are
            // tracked for CloseIfClean.
            IsDirtyMonitoring = true;
           
            AppBarHelper.SetTitleOptions(this, "Product Detail");

            StudentFilter = new StudentAutoCompleteFilter();

            await base.Initialize();
        }

        /// <summary>
        /// Set to true when a student is accepted from a tap or a suggestion; subclasses can read
        /// it.
        /// </summary>
        protected bool IsNewStudentSelected;

        /// <summary>
        /// StudentRequired is set before SelectedStudent = null, so the setter's required check
        /// uses the new product's rule. Only RequiredActive and Required make a student required
        /// here. With no student, the options are reduced to unrestricted ones that are currently
        /// available by date.
        /// </summary>
        protected virtual internal void InitProduct()
        {
            PriorPurchaseFlag = false;
            PurchaseMessageContainer = false;
            StudentRequired = (Product?.PromptStudentName == PromptForStudentType.RequiredActive || Product?.PromptStudentName == PromptForStudentType.Required);
            SelectedStudent = null;
            EnableStudents = (Product?.PromptStudentName != PromptForStudentType.Optional);
            StockOptions = FilterStockOptions(Product?.StockOptions);
            WebForms = Product?.WebForms.ToObservableCollection();
        }
        /// <summary>
        /// Options are first kept by date availability. With no student, only options with an empty
        /// Eligibility remain. With a student, options listing the student's eligibility are added
        /// to those, if any exist. For example, with A (none), B ("K") and C ("G1"): student "K"
        /// gives A and B, student "G5" gives A, and no student gives A. Null input gives an empty
        /// list.
        /// </summary>
        protected internal List<StockOption> FilterStockOptions(IEnumerable<StockOption> stockOptions)
        {
            var allStudents = stockOptions?.Where(x => IsStockOptionAvailable(x))?.ToList() ?? new List<StockOption>();

            if (_selectedStudent == null)
                return allStudents.Where(s => s.Eligibility.Count() == 0).ToList();

            if (allStudents.Where(s => s.Eligibility.Contains(_selectedStudent.Eligibility)).Count() > 0)
                return allStudents.Where(s => s.Eligibility.Count() == 0 || s.Eligibility.Contains(_selectedStudent.Eligibility)).ToList();
            else
                return allStudents.Where(s => s.Eligibility.Count() == 0).ToList();
        }

        /// <summary>
        /// Handles both hardware scans and camera scan results. The barcode is normalised by
        /// BarcodeHelper first, and an empty result produces an alert.
        /// </summary>
        private void ScannerServiceOnScan(object sender, string barcode)
        {
            barcode = BarcodeHelper.PrepBarcode(barcode);

            if (string.IsNullOrEmpty(barcode))
            {
                DialogService.Alert("Unable to capture barcode.  Please try again.");
                return;
            }

            // While the barcode modal is open, a scan replaces the selected option's barcode and
            // saves it straight away instead of looking up a student.
            if (IsBarcodeModalShowing)
            {
                if (SelectedStockOption != null)
                {
                    SelectedStockOption.Barcode = barcode;
                    RaisePropertyChanged(nameof(SelectedStockOption));
                    SaveBarcodeCommand.Execute(null);
                }

                return;
            }
            // Products with an optional student prompt ignore scans outside the modal.
            if (Product?.PromptStudentName == PromptForStudentType.Optional)
                return;
            // The lookup by scanned ID blocks through AsyncHelper.RunSync until the query and the
            // Then step finish. No match gives an alert and closes the popup; several matches are
            // offered in Students; one match is selected, which runs the SelectedStudent setter
            // and its stock option reload.
            AsyncHelper.RunSync(() => this.DoWorkAsync<IEnumerable<Student>>()
                .Do(() => _studentService.GetStudents(barcode, false, RequiresActive, false, Product?.ProductKey))
                .Then(results =>
                {
                    if (results == null || !results.Any())
                    {
                        DialogService.Alert($"Could not find student with ID: {barcode}");
                        ScanBarcodePopup = false;
                    }
                    else if (results != null && results.Count() > 1)
                    {
                        Students = results.ToList();
                    }
                    else
                    {
                        SelectedStudent = results.FirstOrDefault();
                    }
                })
                .SuppressMainLoading()
                .Execute(nameof(ScannerServiceOnScan)));
        }

        /// <summary>
        /// An option is unavailable if its start date is after today, or if its end date is set and
        /// earlier than today; DateTime.MinValue means no end date. Today itself counts as
        /// available at both ends. For example, an end date of yesterday gives false and today
        /// gives true.
        /// </summary>
        internal bool IsStockOptionAvailable(StockOption option)
        {
            if (option.AvailabilityStartDate > DateTime.Today) { return false; }
            if (option.AvailabilityEndDate != DateTime.MinValue && option.AvailabilityEndDate < DateTime.Today) { return false; }
            return true;
        }

        /// <summary>
        /// A null stream, from a denied library read, returns at once. The upload uses a random
        /// 32-character hex file name ending in .jpg as both names, with ProductKey plus " Image"
        /// as its description. The returned image source is stored on Product, and
        /// ProductUpdateMessage is published.
        /// </summary>
        private async Task OnPicture(Stream pictureStream)
        {
            if (pictureStream == null)
            {
                return;
            }

            byte[] bytes;
            var task = GetStreamFromImageByte(CancellationToken.None, pictureStream, out bytes);
            var taskParameter = _imageService.LoadStream((token) => task);
            var imageStreamSource = new StreamImageSource()
            {
                Stream = taskParameter.Stream
            };
            var newImageStream = await task;

            var fileName = Guid.NewGuid().ToString("N") + ".jpg";
            var imSource = ProductService.UpdateProductImage(Product, fileName, fileName, Product?.ProductKey + " Image", bytes, true);
            if (Product != null)
            {
                Product.ImageSource = imSource;
            }

            this.Publish(new ProductUpdateMessage(this));
        }

        /// <summary>
        /// Copies the whole picture stream into memory synchronously and hands the bytes back
        /// through the out parameter. It then returns an already completed task over a second
        /// MemoryStream of the same bytes. The caller gets bytes for the upload and a separate
        /// readable stream for the image service.
        /// </summary>
        private Task<Stream> GetStreamFromImageByte(CancellationToken ct, Stream pictureStream, out byte[] bytes)
        {
            MemoryStream ms = new MemoryStream();
            pictureStream.CopyTo(ms);
            bytes = ms.ToArray();

            var tcs = new TaskCompletionSource<Stream>();
            tcs.TrySetResult(new MemoryStream(bytes));
            return tcs.Task;
        }

        private IAsyncCommand<ItemTapEventArgs> _itemTappedCommand;

        /// <summary>
        /// Items that are not Student objects are ignored; a tapped student goes through the
        /// SelectedStudent setter like any other choice.
        /// </summary>
        public IAsyncCommand<ItemTapEventArgs> ItemTappedCommand => _itemTappedCommand ?? (_itemTappedCommand = new AsyncCommand<ItemTapEventArgs>(async e =>
        {
            if (e.Item is Student student)
            {
                SelectedStudent = student;
                IsNewStudentSelected = true;
            }
        }));

        private ICommand _quantityChangedCommand;
        /// <summary>
        /// Only re-raises the three validity properties, so their getters run again and update the
        /// error text. Blank or non-integer text, and the "(optional)" placeholder student (in any
        /// letter case), skip the refresh.
        /// </summary>
        public ICommand QuantityChangedCommand => _quantityChangedCommand ?? (_quantityChangedCommand = new AsyncCommand<TextChangedEventArgs>(async (args) =>
        {
            if (string.IsNullOrWhiteSpace(args.NewTextValue)) { return; }
            if (!int.TryParse(args.NewTextValue, out int number)) { return; }
            if (SelectedStudent?.FirstName?.ToLower() == "(optional)") { return; }

            RaisePropertyChanged(nameof(IsValidStudent));
            RaisePropertyChanged(nameof(IsValidQuantity));
            RaisePropertyChanged(nameof(IsValidProduct));
        }));

        public string StudentErrorMessage
        {
            get { return _studentErrorMessage; }
            // IsStudentError is raised together with the message, so views bound to either one
            // refresh when the text changes.
            set { SetProperty(ref _studentErrorMessage, value); RaisePropertyChanged("IsStudentError"); }
        }

        private bool _quantityEntryError;
        public bool IsQuantityEntryError
        {
            get { return _quantityEntryError; }
            set
            {
                SetProperty(ref _quantityEntryError, value, nameof(IsQuantityEntryError));
            }
        }

        private string _quantityErrorMessage;
        public string QuantityErrorMessage
        {
            get { return _quantityErrorMessage; }
            set { SetProperty(ref _quantityErrorMessage, value, nameof(QuantityErrorMessage)); }
        }

        public bool _isStudentError;
        public bool IsStudentError
        {
            get { return _isStudentError; }
            set
            {
                SetProperty(ref _isStudentError, value, nameof(IsStudentError));
            }
        }

        /// <summary>
        /// The non-short-circuit &amp; makes both getters run, so both sets of error properties
        /// update even when the student check already fails.
        /// </summary>
        public bool IsValidProduct => IsValidStudent & IsValidQuantity;

        /// <summary>
        /// This getter also sets the error properties. Checks run in this order: student blocked,
        /// student limit, stock, zero. A student QuantityAvailable of 0 or null skips the limit
        /// check. For example, a limit of 2 with quantity 3 gives "Quantity must be less than or
        /// equal to 2".
        /// </summary>
        public bool IsValidQuantity
        {
            get
            {
                if ((SelectedStudent?.CanStudentPurchase ?? true) == false)
                {
                    IsQuantityEntryError = true;
                    QuantityErrorMessage = "Quantity not allowed";
                    return false;
                }

                if (SelectedStudent?.QuantityAvailable > 0 && SelectedQuantity > SelectedStudent?.QuantityAvailable)
                {
                    IsQuantityEntryError = true;
                    QuantityErrorMessage = string.Format("Quantity must be less than or equal to {0}", SelectedStudent?.QuantityAvailable);
                    return false;
                }
                // When stock is 0 and the option is not unlimited, the message "Available stock
                // quantity 0" is shown, but the getter still returns true when AllowOversell is
                // set.
                if ((SelectedStockOption?.QuantityAvailable <= 0 || SelectedQuantity > SelectedStockOption?.QuantityAvailable) && SelectedStockOption?.QuantityUnlimited == false)
                {
                    IsQuantityEntryError = true;
                    QuantityErrorMessage = string.Format("Available stock quantity {0}", SelectedStockOption?.QuantityAvailable);
                    bool allowOversell = AppSession?.AllowOversell ?? false;

                    return allowOversell ? true :  false;
                }

                if (SelectedQuantity == 0)
                {
                    IsQuantityEntryError = true;
                    QuantityErrorMessage = "Quantity Invalid";
                    return false;
                }

                IsQuantityEntryError = false;
                QuantityErrorMessage = string.Empty;
                return true;
            }
        }

        /// <summary>
        /// This getter sets error state as it runs. A blocked student shows any message already set
        /// by CheckProductAvailability; with no message, the flag is cleared but the check still
        /// fails. A positive QuantityAvailable shows the "Purchase limit N" text while still
        /// passing.
        /// </summary>
        public bool IsValidStudent
        {
            get
            {
                if (StudentRequired)
                {
                    if (SelectedStudent?.FirstName == null)
                    {
                        StudentErrorMessage = "Student Required";
                        IsStudentError = true;
                        return false;
                    }
                }

                if ((SelectedStudent?.CanStudentPurchase ?? true) == false)
                {
                    if (!string.IsNullOrWhiteSpace(StudentErrorMessage)) { IsStudentError = true; }
                    else
                    {
                        IsStudentError = false;
                        StudentErrorMessage = string.Empty;
                    }
                    return false;
                }

                if (SelectedStudent?.QuantityAvailable > 0)
                {
                    IsStudentError = true;
                    return true;
                }

                IsStudentError = false;
                StudentErrorMessage = string.Empty;
                return true;
            }
        }

        #region RapidRegistration
        private string _stockOptionNotifyMessage;
        private bool _isStockOption;

        /// <summary>
        /// The first recognised code in array order wins, and unrecognised codes are skipped. For
        /// example, ["x","purchaselimitreached","noteligible"] gives "Purchase limit reached".
        /// Matching is exact and case-sensitive, and an array with no recognised code gives an
        /// empty string.
        /// </summary>
        public string GetErrorMessage(string[] errorMsgs)
        {
            foreach (var errorMsg in errorMsgs)
            {
                switch (errorMsg)
                {
                    case "noteligible":
                        return "Not eligible";
                    case "requiredproductnotpurchased":
                        return "Prior purchase required";
                    case "restrictoninvoicedue":
                        return "Has outstanding invoice(s)";
                    case "purchaselimitreached":
                        return "Purchase limit reached";
                    default: break;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A null result is replaced by empty data, and that data is kept for
        /// StudentChangedCommand's price overlay. "Prior purchase required" shows the prior
        /// purchase panel only when the product has a RequiredProductRef. The limits are copied
        /// onto SelectedStudent so the validity getters can see them. A purchasable student with a
        /// positive limit gets "Purchase limit N" in place of the mapped message.
        /// </summary>
        public async Task CheckProductAvailability(Student student)
        {
            await this.DoWorkAsync<ProductStudentData>()
                  .Do(() => ProductService.GetProductStudentData(student.StudentKey, Product?.ProductKey, TicketList))
                  .Then(result =>
                  {
                      productStudentData = result ?? new ProductStudentData();
                      StudentErrorMessage = GetErrorMessage(productStudentData?.ErrorMessages);
                      if (StudentErrorMessage.ToLower() == "prior purchase required")
                      {
                          PriorPurchaseFlag = Product.RequiredProductRef != null ? true : false;
                          PurchaseMessageContainer = PriorPurchaseFlag;
                      }
                      else
                      {
                          PriorPurchaseFlag = false;
                          PurchaseMessageContainer = false;
                      }
                      if (SelectedStudent != null && productStudentData != null)
                      {
                          SelectedStudent.QuantityAvailable = productStudentData.QuantityAvailableToStudent;
                          SelectedStudent.CanStudentPurchase = productStudentData.CanStudentPurchase;
                          if (productStudentData.CanStudentPurchase && productStudentData.QuantityAvailableToStudent > 0)
                          {
                              StudentErrorMessage = string.Format("Purchase limit {0}", productStudentData.QuantityAvailableToStudent);
                          }
                      }
                      RaisePropertyChanged(() => IsValidStudent);
                      RaisePropertyChanged(() => IsValidQuantity);
                      RaisePropertyChanged(() => IsValidProduct);
                  })
                  .SuppressMainLoading()
                  .Execute(nameof(CheckProductAvailability));
        }

        public string StockOptionNotifyMessage
        {
            get => _stockOptionNotifyMessage;
            set
            {
                _stockOptionNotifyMessage = value;
                RaisePropertyChanged(nameof(StockOptionNotifyMessage));
            }
        }

        public bool IsStockOption
        {
            get => _isStockOption;
            set
            {
                _isStockOption = value;
                RaisePropertyChanged(nameof(IsStockOption));
            }
        }

        private bool _priorPurchaseFlag;
        public bool PriorPurchaseFlag
        {
            get => _priorPurchaseFlag;
            set
            {
                _priorPurchaseFlag = value;
                RaisePropertyChanged(nameof(PriorPurchaseFlag));
            }
        }

        private bool _purchaseMessageContainer;

        public bool PurchaseMessageContainer
        {
            get => _purchaseMessageContainer;
            set
            {
                _purchaseMessageContainer = value;
                RaisePropertyChanged(nameof(PurchaseMessageContainer));
            }
        }

        /// <summary>
        /// True when any of the five feature flags is on, and evaluated on each read. It decides
        /// whether StudentChangedCommand runs CheckProductAvailability.
        /// </summary>
        public bool IsBlueBearEnabled { get => GetFeatureFlagBooleanValue("FF-ProductsPricingLevels") || GetFeatureFlagBooleanValue("FF-ProductsPurchaseLimits")
                                        || GetFeatureFlagBooleanValue("FF-ProductsRequiredPurchases") || GetFeatureFlagBooleanValue("FF-ProductsRestrictOnInvoiceDue")
                                        || GetFeatureFlagBooleanValue("FF-ProductsSalesControlCodes"); }
        #endregion

        /// <summary>
        /// Started without await from the SelectedStockOption setter. On Yes, Price takes the price
        /// of whichever option is selected when the user answers; on No, the custom 0 stays.
        /// </summary>
        private async Task ConfirmStockOptionPriceResetAsync()
        {
            var confirm = await DialogService.ConfirmAsync("Changing the product stock option resets $0 custom values entered. Please confirm this selection before continuing.", "Warning", "Yes", "No");
            if (confirm)
            {
                Price = _selectedStockOption.Price;
            }
        }
    }
}
