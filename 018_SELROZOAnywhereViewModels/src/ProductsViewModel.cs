/*
 * Backs a product catalog screen. It loads paged product summaries through the product service,
 * filtered by search text, selected stores, categories, schools and grades, and lets the user
 * reorder items, scan barcodes and add products to the cart. ExecuteGroupsStores rebuilds the
 * store and category lists; ProductSearch, RefreshProducts and LoadMoreCommand then call
 * SearchCatalog, which reads the current filter state and the shared _page counter. Typed searches
 * go through a one-second debounce that cancels earlier pending queries, and drag reorders are
 * saved through the service and replayed by PreserveSorting after each refresh. Cache invalidation
 * comes from messages that set IsRefreshRequired or per-key _invalidateCache flags, and from the
 * session token captured in ShutDown, which ViewAppearing compares to decide whether to reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Telerik.XamarinForms.Primitives;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Dravilio.Logging.Common.Interfaces;
using Command = Xamarin.Forms.Command;
using Device = Xamarin.Forms.Device;

namespace SELROZO.Anywhere.ViewModels
{
    public class ProductsViewModel : RefreshableViewModel, IHandleEvents
    {
        /// <summary>
        /// Display name of the extra first entry inserted into both the store and category lists;
        /// when that entry is selected, GetFilteredValues returns null, so no store or category
        /// filter is sent.
        /// </summary>
        private const string AllKey = "View All";
        /// <summary>
        /// Selector strings passed to GetFilteredValues and also handed to SetProperty by the
        /// Stores and Categories setters.
        /// </summary>
        private const string StoreKey = "Stores";
        private const string CategoryKey = "Categories";
        private readonly IProductService _productService;
        private readonly IStoreService _storeService;
        private CategoryObservableCollection _categories = new();

        private FilterItemsObservableCollection _gradesFilters = new();

        private FilterItemsObservableCollection _schoolsFilters = new();

        /// <summary>
        /// Height of the school results list: SearchSchoolsCommand sets it to 30 per result, and it
        /// is reset to 0 when the school search is cleared.
        /// </summary>
        private int _schoolSearchListHeight;

        private string _schoolSearchText;
        private bool _showSchoolResults;
        private bool _loadingSchools;
        private bool _noSchoolsFound;
        private IAsyncCommand _clearSchoolSearchCommand;
        private IAsyncCommand _searchSchoolsCommand;
        private IList<School> _schoolSearchList = new List<School>();
        private ICommand<ItemTapEventArgs> _selectedschoolModelCommand;
        private bool _isMenuOpen;
        private bool _isSearchShown;
        private IAsyncCommand<ItemTapEventArgs> _itemTappedCommand;

        private IList<LayoutOption> _layoutOptions = new List<LayoutOption>();
        private ICommand<RadSideDrawer> _productMenuCommand;
        private bool _productsLoading;
        private ObservableCollection<ProductSummary> _products = new();
        private IAsyncCommand<TextChangedEventArgs> _searchCommand;
        private ICommand<ItemTapEventArgs> _selectedCategoryModelCommand;
        private ICommand<ItemTapEventArgs> _selectedGradeCommand;
        private LayoutOption _selectedLayout;
        private StoreModel _selectedStoreModel;

        private ICommand<ItemTapEventArgs> _selectedStoreModelCommand;

        private StoreObservableCollection _stores = new();
        private IAsyncCommand _clearCommand;
        private string _searchText = string.Empty;
        private ObservableCollection<SortDescriptorBase> _sortDescriptor;
        private IAsyncCommand<ReorderEndedCommandContext> _reorderCommand;

        /// <summary>
        /// Reorders that the service accepted, in the order they happened; PreserveSorting replays
        /// them after each refresh and ClearSortCommand empties them.
        /// </summary>
        private IList<ReorderEndedCommandContext> _reorderCommandContext =
            new List<ReorderEndedCommandContext>();

        /// <summary>
        /// Current 1-based page of the catalog; ProductSearch and RefreshProducts reset it to 1,
        /// and LoadMoreCommand recomputes it from the number of products already shown.
        /// </summary>
        private int _page = 1;
        /// <summary>
        /// Page size used for normal browsing when EnableSort is false.
        /// </summary>
        private readonly int _rowCount = 20;
        /// <summary>
        /// When EnableSort is true, SearchCatalog asks for this fixed page with up to 10000 rows
        /// instead of paging, so the whole sortable list arrives in one call.
        /// </summary>
        private readonly int _sortPage = 1;
        private readonly int _sortRowCount = 10000;
        private IAsyncCommand _loadMoreCommand;
        /// <summary>
        /// Per-key cache flags set by InvalidateCacheMessage. GetProductDetail looks them up by
        /// product key and clears a flag after a successful fetch, and a barcode scan invalidates
        /// the catalog cache when any flag is true.
        /// </summary>
        private IDictionary<string, bool> _invalidateCache = new Dictionary<string, bool>();
        private IAsyncCommand _clearSortCommand;
        private int _productsCount;
        private bool _displayFeaturedItems;
        private bool _storeTabVisible = true;
        private ICommand _expandCollapseCommand;
        /// <summary>
        /// Set by ExpandCollapseCommand so the next LoadMoreCommand call returns without loading;
        /// that call then clears it.
        /// </summary>
        private bool IsExpandCollapseTapped;
        private bool _storeBarcodeScanPopup;
        private IAsyncCommand _closeCommand;
        private IAsyncCommand _barcodeScanCommand;
        private IAsyncCommand _onScanResultBarcodeCommand;
        /// <summary>
        /// When true, ProductSearch and LoadMoreCommand ask SearchCatalog to invalidate and clear
        /// the catalog cache; OnProductImageUpdate sets it.
        /// </summary>
        public bool _isRefreshRequired = false;
        public bool IsRefreshRequired
        {
            get => _isRefreshRequired;
            set => SetProperty(ref _isRefreshRequired, value);
        }

        public bool StoreTabVisible
        {
            get => _storeTabVisible;
            set => SetProperty(ref _storeTabVisible, value);
        }

        private bool _loadingActive;
        /// <summary>
        /// Debounce token source for typed searches; each keystroke swaps in a new source and
        /// cancels the one it replaced.
        /// </summary>
        private CancellationTokenSource _cancellationToken = new();
        public bool _searchTextLength;
        /// <summary>
        /// Static tap counter shared by every instance. ItemTappedCommand opens a product only when
        /// the count is 1, and GetProductDetail resets it to 0 when it finishes or is skipped, so
        /// extra taps during a load are ignored.
        /// </summary>
        public static int productAddClickCount;

        public ProductsViewModel(IProductService productService, IStoreService storeService)
        {
            _productService = productService;
            _storeService = storeService;
            // When the scanner is unregistered, the scan handler is detached so barcodes no longer
            // reach ScannerServiceOnScan.
            Subscribe<ScannerUnregisteredMessage>(msg =>
            {
                if (ScannerService?.RegisteredScanner != null)
                    ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
            });

            // Records the invalidation flag for the message's key; a later message for the same
            // key overwrites the earlier value.
            Subscribe<InvalidateCacheMessage>(msg => { _invalidateCache[msg.Key] = msg.Invalidate; });
        }

        public override bool BackgroundActive => true;

        public int ProductsCount
        {
            get => _productsCount;

            set => SetProperty(ref _productsCount, value);
        }

        public FilterItemsObservableCollection GradeFilters
        {
            get => _gradesFilters;

            set => SetProperty(ref _gradesFilters, value);
        }

        public FilterItemsObservableCollection SchoolFilters
        {
            get => _schoolsFilters;

            set => SetProperty(ref _schoolsFilters, value);
        }

        public IList<School> SchoolSearchList
        {
            get => _schoolSearchList;

            set => SetProperty(ref _schoolSearchList, value);
        }

        public string SchoolSearchText
        {
            get => _schoolSearchText;
            set => SetProperty(ref _schoolSearchText, value);
        }

        public int SchoolSearchListHeight
        {
            get => _schoolSearchListHeight;

            set => SetProperty(ref _schoolSearchListHeight, value);
        }

        /// <summary>
        /// Resets the text and collapses the results list to zero height; SchoolSearchList itself
        /// is left as it is.
        /// </summary>
        public IAsyncCommand ClearSchoolSearchCommand => _clearSchoolSearchCommand ??=
            new AsyncCommand(async () =>
            {
                SchoolSearchText = "";
                SchoolSearchListHeight = 0;
            });

        public IAsyncCommand SearchSchoolsCommand => _searchSchoolsCommand ??=
            new AsyncCommand(async () =>
            {
                // Searches only with three or more characters; shorter text hides the results and
                // empties the current list.
                if (SchoolSearchText?.Length > 2)
                {
                    ShowSchoolResults = true;
                    LoadingSchools = true;
                    // On failure the error handler substitutes an empty list of schools.
                    await DoWorkAsync(() => _storeService.GetSchools(SchoolSearchText).ToList())
                        .SuppressMainLoading()
                        .OnError(e => { return new List<School>(); })
                        .Then(result =>
                        {
                            SchoolSearchList = result;
                            // Each row gets 30 units of height, so 4 schools give a list 120 high;
                            // an empty result sets NoSchoolsFound and hides the results.
                            SchoolSearchListHeight = result.Count() * 30;
                            NoSchoolsFound = !result.Any();
                            ShowSchoolResults = result.Any();
                        })
                        .Finally(() => { LoadingSchools = false; })
                        .Execute();
                }
                else
                {
                    ShowSchoolResults = false;
                    SchoolSearchList.Clear();
                }
            });

        public bool LoadingSchools
        {
            get => _loadingSchools;
            set => SetProperty(ref _loadingSchools, value);
        }

        public bool ShowSchoolResults
        {
            get => _showSchoolResults;
            set => SetProperty(ref _showSchoolResults, value);
        }

        public bool NoSchoolsFound
        {
            get => _noSchoolsFound;
            set => SetProperty(ref _noSchoolsFound, value);
        }

        public ICommand<ItemTapEventArgs> SelectedSchoolModelCommand
        {
            get
            {
                return _selectedschoolModelCommand ??=
                    new SyncCommand<ItemTapEventArgs>(e =>
                    {
                        // Adds the tapped school only when no filter with the same SchoolID exists
                        // yet, so tapping an already chosen school does nothing.
                        if (e.Item is School school && SchoolFilters.All(sf =>
                                sf.FilterID != school.SchoolID))
                        {
                            var sfm = SchoolFilters;
                            sfm.Add(new FilterItem
                            {
                                FilterID = school.SchoolID,
                                FilterName = school.SchoolName,
                                IsSelected = true,
                                RemoveCommand = new SyncCommand(() =>
                                {
                                    // Each chip's remove command captures this school's ID, so the
                                    // chip removes only its own filter.
                                    RemoveSchoolItem(school.SchoolID);
                                })
                            });

                            // Reassigns the same collection instance to the property after the
                            // add.
                            SchoolFilters = sfm;

                            // Reloads page 1 with the new school filter; the returned task is not
                            // awaited.
                            RefreshProducts(true);
                        }
                    });
            }
        }

        /// <summary>
        /// Removes the school filter with the given ID and reloads products; an unknown ID leaves
        /// the filters and products untouched.
        /// </summary>
        private void RemoveSchoolItem(string schoolID)
        {
            var sfm = SchoolFilters;
            var item = SchoolFilters.FirstOrDefault(sf =>
                sf.FilterID == schoolID);
            if (item is not null)
            {
                sfm.Remove(item);
                SchoolFilters = sfm;
                RefreshProducts(true);
            }
        }

        public ObservableCollection<ProductSummary> Products
        {
            // Returns a fresh empty collection when the backing field is null, as after
            // ViewAppearing sets Products to null before a reload; that empty instance is not
            // stored.
            get => _products ?? new ObservableCollection<ProductSummary>();
            set => SetProperty(ref _products, value);
        }

        public CategoryObservableCollection Categories
        {
            get => _categories;
            set => SetProperty(ref _categories, value, CategoryKey);
        }

        public ObservableCollection<SortDescriptorBase> SortDescriptors
        {
            get => _sortDescriptor;
            set => SetProperty(ref _sortDescriptor, value);
        }

        public IList<ReorderEndedCommandContext> ReorderCommandContext
        {
            get => _reorderCommandContext;
            set => SetProperty(ref _reorderCommandContext, value);
        }

        public LayoutOption SelectedLayout
        {
            get => _selectedLayout;
            set
            {
                // Ignores null and any value equal to the current one, so the layout never becomes
                // null and reselecting raises no change.
                if (value == null)
                    return;

                if (value.Equals(_selectedLayout))
                    return;

                SetProperty(ref _selectedLayout, value);
            }
        }

        public IList<LayoutOption> LayoutOptions
        {
            get => _layoutOptions;
            set => SetProperty(ref _layoutOptions, value);
        }

        /// <summary>
        /// Enabled only while SearchText is not empty. It clears the text and runs SearchCommand
        /// with an empty new value, so the list reloads through the same debounced path as typing.
        /// </summary>
        public IAsyncCommand ClearCommand => _clearCommand ??= new AsyncCommand(async () =>
        {
            SearchText = string.Empty;
            var e = new TextChangedEventArgs("", SearchText);

            if (SearchCommand.CanExecute(e))
            {
                await SearchCommand.ExecuteAsync(e);
            }
        }, _ => !string.IsNullOrEmpty(SearchText));

        public string SearchText
        {
            get => _searchText;
            set
            {
                SetProperty(ref _searchText, value);
                // EnableSort depends on SearchText, so its binding is refreshed on every text
                // change.
                RaisePropertyChanged(nameof(EnableSort));
            }
        }

        /// <summary>
        /// Drag sorting is allowed only when exactly one category entry is selected, exactly one
        /// real store (not the "View All" entry) is selected, and the search box is empty. For
        /// example, one store selected, "View All" categories and no text gives true; selecting a
        /// second store gives false. The "View All" category entry counts as the one selected
        /// category.
        /// </summary>
        public bool EnableSort => Categories?.Count(x => x.IsSelected) == 1 &&
                                  Stores?.Count(x => x.IsSelected && x.StoreName != AllKey) == 1 &&
                                  string.IsNullOrEmpty(SearchText);

        /// <summary>
        /// The can-execute delegate ties reordering to EnableSort.
        /// </summary>
        public IAsyncCommand<ReorderEndedCommandContext> ReorderCommand => _reorderCommand ??=
            new AsyncCommand<ReorderEndedCommandContext>(async c =>
                {
                    // Moves across groups are ignored.
                    if (!c.DestinationGroup.Equals(c.Group)) return;

                    var source = (ProductSummary)c.Item;
                    // The original index is kept so ResetReorder can put the item back where it
                    // was.
                    var sourceIndex = Products.IndexOf(source);

                    Products.Remove(source);

                    var destinationItem = (ProductSummary)c.DestinationItem;

                    // The destination index is read after the source has been removed. Example:
                    // [A,B,C,D] with A dropped after C: removing A gives [B,C,D], C is at 1, After
                    // makes it 2, and inserting gives [B,C,A,D].
                    var destinationIndex = Products.IndexOf(destinationItem);

                    if (c.Placement == ItemReorderPlacement.After) destinationIndex++;

                    Products.Insert(destinationIndex, source);

                    // SortOrder is renumbered from position, 0 to Count-1, so the saved order
                    // matches what the user sees.
                    Products.ForEach(p => p.SortOrder = Products.IndexOf(p));

                    // The category ID is null when only the "View All" category is selected.
                    var categoryId = Categories.FirstOrDefault(x => x.IsSelected && x.CategoryName != AllKey)?.CategoryId;
                    var storeId = Stores.FirstOrDefault(x => x.IsSelected)?.StoreId;

                    await DoWorkAsync(() =>
                        {
                            var result = _productService.UpdateProductSort(Products, storeId, categoryId);

                            return result;
                        })
                        .Then(result =>
                        {
                            // A successful save is remembered for PreserveSorting; a false result
                            // puts the item back.
                            if (result)
                                ReorderCommandContext.Add(c);
                            else
                                ResetReorder();
                        })
                        .OnError(ex =>
                        {
                            Log.Error(() => "[ProductsViewModel] ReorderCommand.", ex);

                            // On an exception the user is alerted, and the item is put back once
                            // the alert is dismissed.
                            DialogService.Alert("An error occurred applying the sort.  Please try again.",
                                () => Task.Run(() => ResetReorder()), "", "OK");
                            return false;
                        })
                        .SuppressDialogMessages()
                        .SuppressMainLoading()
                        .Execute();

                    return;

                    // Undoes the local move by reinserting the source at its original index and
                    // renumbering SortOrder again.
                    void ResetReorder()
                    {
                        Products.Remove(source);
                        Products.Insert(sourceIndex, source);

                        Products.ForEach(p => p.SortOrder = Products.IndexOf(p));
                    }
                },
                e => EnableSort);

        /// <summary>
        /// Marks an expand or collapse tap so that the next LoadMoreCommand call returns without
        /// loading and clears the mark.
        /// </summary>
        public ICommand ExpandCollapseCommand => _expandCollapseCommand ??= new Command(() =>
        {
            IsExpandCollapseTapped = true;
        });

        public IAsyncCommand LoadMoreCommand => _loadMoreCommand ??=
            new AsyncCommand(async () =>
            {
                Log.Debug(() => "LoadMoreCommand called");

                // Stops when all products are already shown, while a load is running, or once
                // after an expand/collapse tap; every early return clears the tap mark.
                if (
                    Products?.Count >= ProductsCount ||
                    Products == null ||
                    LoadingActive ||
                    IsExpandCollapseTapped)
                {
                    IsExpandCollapseTapped = false;
                    return;
                }
                
                LoadingActive = true;

                var currentCount = Products?.Count ?? 0;
                var previousPage = _page;
                // The next page is derived from what is already shown: with 40 products and 20 per
                // page, ceil(41/20) gives page 3. In sort mode the divisor is 10000, but
                // SearchCatalog then requests the fixed sort page anyway.
                _page = (int)Math.Ceiling((double)(currentCount + 1) / (EnableSort ? _sortRowCount : _rowCount));


                await DoWorkAsync(() =>
                {
                    var catalog = SearchCatalog(SearchText, IsRefreshRequired);
                    return catalog;
                })
                .SuppressMainLoading()
                .OnError(e =>
                {
                    Log.Error(() => "[ProductsViewModel] LoadMoreCommand.", e);
                    // The page number is restored on failure so the next call retries the same
                    // page.
                    _page = previousPage;
                    return null;
                })
                .Then(result =>
                {
                    ProductsCount = result?.Metadata?.Total ?? 0;
                    var products = result?.Products ?? new List<ProductSummary>();

                    // Featured highlighting is removed from the loaded products when the user
                    // setting is off.
                    if (!_displayFeaturedItems)
                        products.Where(w => w.FeaturedItem).ForEach(s => s.FeaturedItem = false);

                    // Appends only products not already in the list, compared with Equals, so
                    // overlapping pages do not add duplicates.
                    products.Where(x => !Products.Any(p => p.Equals(x)))
                        .ForEach(x => Products.Add(x));
                })
                .Finally(() =>
                {
                    LoadingActive = false;
                })
                .Execute();
            });

        public IAsyncCommand ClearSortCommand => _clearSortCommand ??= new AsyncCommand(async () =>
        {
            // Nothing happens unless the user confirms.
            var result = await DialogService.ConfirmAsync(
                "Are you sure you want to clear the sort?",
                "Warning", 
                "Yes", "No");

            if (!result)
                return;

            ProductsLoading = true;

            await DoWorkAsync(() =>
                {
                    string categoryId = Categories.FirstOrDefault(x => x.IsSelected && x.CategoryName != AllKey)?.CategoryId;
                    string storeId = Stores.FirstOrDefault(x => x.IsSelected)?.StoreId;
                    // Clears the saved sort on the service for the selected store and category;
                    // the category is null when only "View All" is selected.
                    _productService.ClearProductSort(storeId, categoryId);
                })
                .SuppressDialogMessages()
                .SuppressMainLoading()
                .Then(() =>
                {
                    // Reloads with cache invalidation so the service's order is shown. It then
                    // drops the reorder history so PreserveSorting does not apply it again.
                    var products = SearchCatalog(SearchText, true)?.Products;

                    if (!_displayFeaturedItems && products != null)
                        products.Where(w => w.FeaturedItem).ForEach(s => s.FeaturedItem = false);

                    Products = new ObservableCollection<ProductSummary>(products ?? new List<ProductSummary>());

                    ReorderCommandContext.Clear();
                })
                .OnError(ex =>
                {
                    Log.Error(() => "[ProductsViewModel] ClearSortCommand.", ex);

                    DialogService.Alert("An error occurred clearing the sort.  Please try again.",
                        null, "Error", "OK");
                })
                .Finally(() =>
                    {
                        ProductsLoading = false;
                    }
                )
                .Execute();
        });

        public bool SearchTextLength
        {
            get => _searchTextLength;
            set => SetProperty(ref _searchTextLength, value);
        }

        /// <summary>
        /// Toggles the side drawer passed as the command parameter.
        /// </summary>
        public ICommand<RadSideDrawer> ProductMenuCommand => _productMenuCommand ??=
            new SyncCommand<RadSideDrawer>(r => { r.IsOpen = !r.IsOpen; });

        public IAsyncCommand<TextChangedEventArgs> SearchCommand => _searchCommand ??= new AsyncCommand<TextChangedEventArgs>(async (s) =>
        {
            // True when the new text has at least one character.
            SearchTextLength = s.NewTextValue?.Length > 0;
            await DelayedQueryForKeyboardTypingSearches(s.NewTextValue).ConfigureAwait(false);
        });

        /// <summary>
        /// Debounces typing. Each call swaps in a new token source and cancels the previous one, so
        /// the earlier call's one-second delay ends as canceled and its search never runs. Example:
        /// typing "a" and then "b" within a second runs a single search for "ab" about one second
        /// after "b".
        /// </summary>
        private async Task DelayedQueryForKeyboardTypingSearches(string newTextValue)
        {
            try
            {
                CancellationTokenSource cancellationTokenSource = Interlocked.Exchange(ref _cancellationToken, new CancellationTokenSource());
                cancellationTokenSource.Cancel();

                // The continuation runs only if the delay completed, and it is scheduled on the
                // calling synchronization context. A canceled delay cancels the awaited
                // continuation, and the catch below swallows the resulting exception.
                await Task.Delay(TimeSpan.FromMilliseconds(1000), _cancellationToken.Token)
                    .ContinueWith(async task =>
                    {
                        ProductsLoading = true;

                        // If the session changed since ShutDown recorded its token, categories are
                        // rebuilt before searching.
                        if (AppSession.SessionToken != LoggedInSessionToken)
                            await ExecuteGroupsStores(true);

                        await ProductSearch(newTextValue);
                        ProductsLoading = false;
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
        /// Reloads from page 1 for the given text and replaces Products, ordered by SortOrder; it
        /// is skipped while a pull refresh is in progress.
        /// </summary>
        private async Task ProductSearch(string searchText)
        {
            if (IsRefreshing)
                return;

            ProductsLoading = true;
            _page = 1;

            await DoWorkAsync(() =>
                {
                    var catalog = SearchCatalog(searchText, IsRefreshRequired);
                    return catalog;
                })
                .SuppressMainLoading()
                .Then(result =>
                {
                    ProductsCount = result?.Metadata?.Total ?? 0;
                    var products = result?.Products ?? new List<ProductSummary>();

                    if (!_displayFeaturedItems && products != null)
                        products.Where(w => w.FeaturedItem).ForEach(s => s.FeaturedItem = false);

                    Products = new ObservableCollection<ProductSummary>(products.OrderBy(x => x.SortOrder));
                })
                .Finally(() => ProductsLoading = false)
                .Execute();
        }

        /// <summary>
        /// Runs the catalog query from the current filter state. EnableSort is raised first so its
        /// binding matches the mode used. Sort mode requests page 1 with 10000 rows; otherwise it
        /// requests _page with 20 rows. Store and category IDs come from GetFilteredValues, and the
        /// one invalidateCache flag drives both invalidateCache and clearCache.
        /// </summary>
        private Catalog SearchCatalog(string searchText, bool invalidateCache = false)
        {
            RaisePropertyChanged(nameof(EnableSort));

            var catalog = _productService.GetCatalog(
                searchText,
                page: EnableSort ? _sortPage : _page,
                pageSize: EnableSort ? _sortRowCount : _rowCount,
                storeIds: GetFilteredValues(StoreKey),
                schoolIds: _schoolsFilters.GetFilterString(),
                grades: _gradesFilters.GetFilterString(),
                productGroupIds: GetFilteredValues(CategoryKey),
                invalidateCache: invalidateCache,
                clearCache: invalidateCache);

            return catalog;
        }

        public bool LoadingActive
        {
            get => _loadingActive;
            set => SetProperty(ref _loadingActive, value);
        }

        /// <summary>
        /// Shows the district name when the session has a current district with a non-empty name;
        /// otherwise shows "All Products".
        /// </summary>
        public string HeaderText =>
            AppSession?.CurrentDistrict == null
                ? "All Products"
                : !string.IsNullOrEmpty(AppSession.CurrentDistrict.DistrictName)
                    ? $"{AppSession.CurrentDistrict.DistrictName}"
                    : "All Products";

        public bool IsMenuOpen
        {
            get => _isMenuOpen;
            set => SetProperty(ref _isMenuOpen, value);
        }

        public bool ProductsLoading
        {
            get => _productsLoading;
            set => SetProperty(ref _productsLoading, value);
        }

        /// <summary>
        /// Increments the static tap counter; only the first tap starts GetProductDetail, and later
        /// taps are ignored until the counter is reset.
        /// </summary>
        public IAsyncCommand<ItemTapEventArgs> ItemTappedCommand => _itemTappedCommand ??= new AsyncCommand<ItemTapEventArgs>(async e =>
        {
            productAddClickCount++;
            if (productAddClickCount.Equals(1))
                await GetProductDetail(e);
        });

        /// <summary>
        /// Loads the full product for a tapped summary or a key string. It then either opens the
        /// detail page or, in single action mode, adds the product straight to the cart. The
        /// barcode argument is set only when called from a scan.
        /// </summary>
        private async Task GetProductDetail(ItemTapEventArgs e, string barcode = null)
        {
            if (IsRefreshing)
            {
                productAddClickCount = 0;
                return;
            }
            
            ProductsLoading = true;
            var productKey = string.Empty;

            // A ProductSummary gives its ProductKey and a string is used as the key; anything else
            // leaves the key empty.
            productKey = e.Item switch
            {
                ProductSummary product => product.ProductKey,
                string s => s,
                _ => productKey
            };

            var stopWatch = new Stopwatch();
            var primaryStopWatch = new Stopwatch();
            primaryStopWatch.Start();

            // Taps always bypass the cache because their barcode is null; scans use the cache
            // unless an InvalidateCacheMessage flagged this key.
            var invalidCache = barcode == null ||
                               (_invalidateCache.ContainsKey(productKey) && _invalidateCache[productKey]);

        await DoWorkAsync(() =>
            {
                var result = _productService.GetProduct(productKey, invalidCache);
                return result;
            })
            .ThenAsync(async result =>
            {
                if (result == null)
                {
                    await DialogService.AlertAsync("Unable to retrieve the product.  Please try again.",
                        "Warning", "OK");
                    return;
                }

                // After a successful fetch the key's flag is cleared, so later scans use the cache
                // again.
                if (_invalidateCache.ContainsKey(productKey))
                    _invalidateCache[productKey] = false;

                Log.Debug(() => $"Pre Add Elapsed: {primaryStopWatch.ElapsedMilliseconds}");

                if (AppSession?.UserSettings?.SingleActionModeEnabled == true)
                {
                    stopWatch.Restart();

                    // Products that need extra input or have several stock options go to the
                    // detail page even in single action mode.
                    if (result.RequiresAdditionalInformation || result.StockOptions.Count > 1)
                        await NavigateToProductDetail(result, barcode)
                            .ContinueWith(t =>
                            {
                                if (t.IsFaulted)
                                    Log.Error(() => t.Exception?.InnerException?.Message ?? t.Exception?.Message,
                                        t.Exception);
                            });
                    else if (result.StockOptions.Count == 1)
                    {
                        var stockOptions = result.StockOptions.First();
                        // Counts the units of this stock option already on the ticket, matching on
                        // stock option ID and product name; a null TicketList gives 0.
                        var quantityInCart = TicketList?.Where(tli => tli is ProductTicketListItem)
                            .Cast<ProductTicketListItem>().ToList()
                            ?.Where(x => x.StockOption?.StockOptionID == stockOptions.StockOptionID &&
                                         x.Description == result.Name)
                            .Sum(q => q.Quantity) ?? 0;

                        // If quantity available is not valid or not unlimited return out alert that there are no items available
                        if (stockOptions.QuantityAvailable <= quantityInCart && !stockOptions.QuantityUnlimited)
                        {
                            // Example: 3 available with 3 already in the cart blocks the add. With
                            // oversell allowed the user may confirm and continue; otherwise an
                            // alert ends the add.
                            if (AppSession?.AllowOversell ?? false)
                            {
                                var cont = await DialogService.ConfirmAsync(
                                    "This product is currently out of stock. Are you sure you want to proceed?",
                                    "Warning", "Yes", "No");
                                if (!cont)
                                    return;
                            }
                            else
                            {
                                await DialogService.AlertAsync("This product is currently out of stock.", "Warning",
                                    "Ok");
                                return;
                            }
                        }

                        // Adds one unit at the first stock option's price, with no student and
                        // empty form fields.
                        var ticketItem = new ProductTicketListItem(AppSession)
                        {
                            Product = result,
                            StockOption = stockOptions,
                            Quantity = 1,
                            Price = result.StockOptions.First().Price,
                            Student = null,
                            FormFields = new Dictionary<string, string>()
                        };

                        await AddItemToTicketList(ticketItem);

                        await DialogService.SendToastAsync($"Successfully Added {result.Name} To Cart.",
                            new ToastOptions(ToastType.Success));
                    }
                    else
                    {
                        // Reached when the product has no stock options.
                        await DialogService.AlertAsync(
                            "There was a problem adding this product to the ticket. Please check if this product is in stock.",
                            "", "OK");
                    }

                    stopWatch.Stop();
                    Log.Debug(() => $"Add item Elapsed: {stopWatch.ElapsedMilliseconds}");
                }
                else
                    await NavigateToProductDetail(result, barcode);
            })
            .OnError(ex =>
            {
                Log.Error(() => $"[ProductsViewModel] ItemTappedCommand.", ex);
                DialogService.Alert("An error occurred retrieving the product information.  Please try again.",
                    null, "", "OK");
                return null;
            })
            .SuppressMainLoading()
            .SuppressDialogMessages()
            .Finally(() =>
            {
                ProductsLoading = false;

                primaryStopWatch.Stop();

                // Resetting the shared tap counter here re-enables ItemTappedCommand whether the
                // fetch succeeded or failed.
                productAddClickCount = 0;

                Log.Debug(() => $"Total Elapsed: {primaryStopWatch.ElapsedMilliseconds}");
            })
            .Execute();
        }

        /// <summary>
        /// Pushes the product onto NavContext and then navigates on the UI thread to a route such
        /// as ProductDetail?key=K1; "&amp;barcode=123" is appended only when a barcode is given.
        /// </summary>
        private async Task NavigateToProductDetail(Product product, string barcode = null)
        {
            NavContext.Push(product);

            var route = $"ProductDetail?key={product.Key}" +
                        (!string.IsNullOrEmpty(barcode) ? $"&barcode={barcode}" : string.Empty);

            await RunOnUiThreadAsync(() => Shell.Current.GoToAsync(route));
        }

        /// <summary>
        /// On phones the stored value is returned, and the app bar button toggles it; on other
        /// idioms the getter forces it to true and returns true.
        /// </summary>
        public bool IsSearchShown
        {
            get
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    return _isSearchShown;
                }

                IsSearchShown = _isSearchShown = true;

                return _isSearchShown;
            }
            set => SetProperty(ref _isSearchShown, value);
        }

        public StoreObservableCollection Stores
        {
            get => _stores;
            set => SetProperty(ref _stores, value, StoreKey);
        }

        public ICommand<ItemTapEventArgs> SelectedStoreModelCommand
        {
            get
            {
                // Toggles the tapped store and rebuilds categories for the stores now selected,
                // without fetching stores again. It then reloads products.
                return _selectedStoreModelCommand ??= new SyncCommand<ItemTapEventArgs>(async z =>
                {
                    if (z.Item is StoreModel sm) sm.IsSelected = !sm.IsSelected;

                    await ExecuteGroupsStores(true);
                    await ProductSearch(SearchText);
                });
            }
        }

        public ICommand<ItemTapEventArgs> SelectedCategoryModelCommand
        {
            get
            {
                // Toggles the tapped category and reruns the search with the current text.
                return _selectedCategoryModelCommand ??= new SyncCommand<ItemTapEventArgs>(async z =>
                {
                    if (z.Item is CategoryModel sm) sm.IsSelected = !sm.IsSelected;

                    await ProductSearch(SearchText);
                });
            }
        }

        public ICommand<ItemTapEventArgs> SelectedGradeCommand
        {
            get
            {
                // Toggles the tapped grade filter and reruns the search with the current text.
                return _selectedGradeCommand ??= new SyncCommand<ItemTapEventArgs>(async z =>
                {
                    if (z.Item is FilterItem sm) sm.IsSelected = !sm.IsSelected;

                    await ProductSearch(SearchText);
                });
            }
        }

        public StoreModel SelectedStoreModel
        {
            get => _selectedStoreModel;
            set
            {
                // Each non-null assignment flips the store's selection before storing it; null is
                // ignored.
                if (value == null)
                    return;

                value.IsSelected = !value.IsSelected;
                SetProperty(ref _selectedStoreModel, value);
            }
        }

        /// <summary>
        /// Builds the store list (unless storeChanged) and then the category list for the chosen
        /// stores. Store selection comes from the user's default stores. Categories come from
        /// GetProductGroups for the resolved store IDs, and earlier category selections are kept
        /// only while the session token is unchanged.
        /// </summary>
        private async Task ExecuteGroupsStores(bool storeChanged = false, bool invalidateCache = false)
        {
            ProductsLoading = true;

            // No default stores, whether null or empty, means every store starts selected.
            var selectAllStores = AppSession.UserSettings.DefaultStores?.Count() == 0 || AppSession.UserSettings.DefaultStores == null;

            if (!storeChanged)
                await DoWorkAsync(() => _storeService.GetStores(null))
                    .Then(apiStores =>
                    {
                        AppSession.CurrentStores = apiStores;
                        // All stores count as selected when the defaults cover as many stores as
                        // the service returned, or when there are no defaults. Example: defaults
                        // [A] with stores A and B gives false, so only A is selected and "View
                        // All" is not.
                        var allStores = apiStores.Count() == AppSession.UserSettings.DefaultStores?.Count() ||
                                        selectAllStores;

                        var list = apiStores.Select(x => new StoreModel
                        {
                            StoreId = x.StoreId,
                            StoreName = x.StoreName,
                            SalesTax = x.SalesTax,
                            IsSelected = !allStores && AppSession.UserSettings.DefaultStores.Any(d => d.StoreId == x.StoreId)
                        }).ToList();

                        // The store tab is shown only when there is more than one real store.
                        StoreTabVisible = list.Count > 1;

                        // The "View All" entry goes first with an empty ID and is selected when
                        // all stores are.
                        list.Insert(0, new StoreModel
                        {
                            StoreId = "",
                            StoreName = AllKey,
                            IsSelected = allStores
                        });

                        Stores = new StoreObservableCollection(list);
                    })
                    .Finally(() => { })
                    .SuppressMainLoading()
                    .Execute();

            var selectedGroups = new List<CategoryModel>();
            // Initial store IDs are the user's defaults, or every real store in the list when
            // there are no defaults.
            List<string> storeIds = (!selectAllStores
                ? AppSession.UserSettings.DefaultStores?.Select(x => x.StoreId)?.ToList()
                : Stores?.Where(x => x.StoreName != AllKey)?.Select(y => y.StoreId)?.ToList());

            // After a store tap, the IDs come from the current selection: the selected stores when
            // "View All" is off, otherwise every real store.
            if (storeChanged)
                storeIds = Stores?.Where(y => y.StoreName == AllKey)?.FirstOrDefault()?.IsSelected != true
                    ? (Stores?.Where(x => x.IsSelected)?.Select(y => y.StoreId)?.ToList() ?? new List<string>())
                    : (Stores?.Where(x => x.StoreName != AllKey)?.Select(y => y.StoreId)?.ToList() ?? new List<string>());

            // Category selections carry over only within the same login session; after a new login
            // they start empty.
            if (AppSession.SessionToken == LoggedInSessionToken)
                selectedGroups = Categories?.Where(x => x.IsSelected)?.ToList();

            await DoWorkAsync(() =>
                {
                    var categoriesm =
                        _storeService.GetProductGroups(null, storeIds, invalidateCache)?.Select(x =>
                            new CategoryModel
                            {
                                CategoryId = x.ProductGroupId,
                                CategoryName = x.ProductGroupName,
                                IsSelected = false
                            }).ToList();

                    return categoriesm ?? new List<CategoryModel>();
                })
                .Then(categories =>
                {
                    var list = categories.Select(x => new CategoryModel
                    {
                        CategoryId = x.CategoryId,
                        CategoryName = x.CategoryName,
                        IsSelected = selectedGroups.Any(d => d.CategoryId == x.CategoryId)
                    }).ToList();

                    // When no category is selected, the "View All" entry is selected instead.
                    var allIsSelected = list.Where(x => x.IsSelected).ToList().Count != 0;

                    list.Insert(0, new CategoryModel
                    {
                        CategoryId = "",
                        CategoryName = AllKey,
                        IsSelected = !allIsSelected
                    });

                    Categories = new CategoryObservableCollection(list);
                })
                .Finally(() => { })
                .SuppressMainLoading()
                .Execute();
        }

        /// <summary>
        /// Loads the catalog with a loading message and replaces Products, ordered by SortOrder. It
        /// sets the list's sort descriptors to SortOrder and then FeaturedItem, both ascending;
        /// showIndicator false suppresses the main loading overlay.
        /// </summary>
        private Task ExecuteProductSearch(bool showIndicator = true)
        {
            var searchB = DoWorkAsync(() =>
                    {
                        var catalog = SearchCatalog(SearchText);
                        return catalog;
                    })
                    .SetLoadingMessage("Loading Products...")
                    .Then(catalog =>
                    {
                        Products = new ObservableCollection<ProductSummary>((catalog?.Products ?? new List<ProductSummary>()).OrderBy(x => x.SortOrder));
                        ProductsCount = catalog?.Metadata?.Total ?? 0;

                        var sortDescriptors = new List<PropertySortDescriptor>
                        {
                            new PropertySortDescriptor { PropertyName = "SortOrder", SortOrder = SortOrder.Ascending },
                            new PropertySortDescriptor { PropertyName = "FeaturedItem", SortOrder = SortOrder.Ascending }
                        };

                        SortDescriptors = new ObservableCollection<SortDescriptorBase>(sortDescriptors);
                    })
                    .Finally(() => ProductsLoading = false);
            if (!showIndicator)
                searchB.SuppressMainLoading();

            return searchB.Execute();
        }

        /// <summary>
        /// Visibility of the camera barcode popup: BarcodeScanCommand opens it, and CloseCommand or
        /// a scan result closes it.
        /// </summary>
        public bool StoreBarcodeScanPopup
        {
            get => _storeBarcodeScanPopup;
            set
            {
                SetProperty(ref _storeBarcodeScanPopup, value);
                RaisePropertyChanged(() => StoreBarcodeScanPopup);
            }
        }

        public IAsyncCommand CloseCommand => _closeCommand ??= new AsyncCommand(async () =>
        {
            StoreBarcodeScanPopup = false;
        });

        public IAsyncCommand BarcodeScanCommand => _barcodeScanCommand ??= new AsyncCommand(async (object e) =>
        {
            // The popup opens only when camera permission is granted.
            if (await CheckPermissionAsync<Permissions.Camera>(new Permissions.Camera()) != PermissionStatus.Granted)
            {
                return;
            }

            StoreBarcodeScanPopup = true;
        });

        public IAsyncCommand OnScanResultBarcodeCommand => _onScanResultBarcodeCommand ??= new AsyncCommand(async (object result) =>
        {
            StoreBarcodeScanPopup = false;
            // Passes the scanned text into the same path as the hardware scanner, with a null
            // sender.
            ScannerServiceOnScan(null, (result as ZXing.Result).Text);
        });

        /// <summary>
        /// A new command instance is created on each read. It rebuilds categories from the current
        /// store selection and reloads products, invalidating both caches.
        /// </summary>
        public IAsyncCommand RefreshProductsCommand
        {
            get => new AsyncCommand(async s =>
            {
                await ExecuteGroupsStores(true, true);
                await RefreshProducts(true, true);
            });
        }

        /// <summary>
        /// Reloads page 1 and replaces Products, then rebuilds grade filters from the loaded
        /// products and replays saved reorders. ProductsLoading is cleared at the end even when
        /// this call did not set it.
        /// </summary>
        private Task RefreshProducts(bool showProductsLoading = false, bool invalidateCache = false)
        {
            if (showProductsLoading)
                ProductsLoading = true;

            _page = 1;

            var task = DoWorkAsync(() =>
                    SearchCatalog(SearchText, invalidateCache))
                .SuppressMainLoading()
                .Then(result =>
                {
                    ProductsCount = result?.Metadata?.Total ?? 0;
                    var products = result?.Products?.ToList() ?? new List<ProductSummary>();
                    
                    if (!_displayFeaturedItems)
                        products.Where(w => w.FeaturedItem).ForEach(s => s.FeaturedItem = false);
                    
                    Products = new ObservableCollection<ProductSummary>(products);

                    RefreshGradeFilters();
                    PreserveSorting();
                })
                .Finally(() =>
                {
                    ProductsLoading = false;
                })
                .Execute();

            return task;
        }

        /// <summary>
        /// If there is any drag/drop sorting that has happened, we might refresh products after (because of adding to cart),
        /// and we want to preserve the order of the products.
        /// </summary>
        public void PreserveSorting()
        {
            // There is nothing to replay when no reorder was saved or the list is empty.
            if ((ReorderCommandContext?.Count ?? 0) == 0 || Products?.Any() is not true)
                return;

            // Each saved reorder is replayed in order on the newly loaded items, matched by
            // ProductKey rather than by reference.
            foreach (var c in ReorderCommandContext)
            {
                if (c.Item is not ProductSummary source)
                    continue;

                var sourceIndex = Products.ToList().FindIndex(x => x.ProductKey == source.ProductKey);

                if (sourceIndex == -1)
                    continue;

                Products.RemoveAt(sourceIndex);

                if (c.DestinationItem is not ProductSummary destinationItem)
                    continue;

                var destinationIndex = Products.ToList().FindIndex(x => x.ProductKey == destinationItem.ProductKey);

                // If the destination product is no longer loaded, the source goes back to its
                // previous index.
                if (destinationIndex == -1)
                {
                    Products.Insert(sourceIndex, source);
                    continue;
                }

                if (c.Placement == ItemReorderPlacement.After)
                    destinationIndex++;

                Products.Insert(destinationIndex, source);

                // SortOrder is renumbered from position after each replayed move.
                Products.ForEach(p => p.SortOrder = Products.IndexOf(p));
            }
        }

        /// <summary>
        /// Adds a filter for each distinct grade in the loaded products, skipping items the
        /// collection already contains. It then replaces GradeFilters with the items sorted by
        /// name, and selecting any of these filters reloads products.
        /// </summary>
        private void RefreshGradeFilters()
        {
            var filters = GradeFilters ?? new FilterItemsObservableCollection();
            var grades = Products?.SelectMany(p => p.Grades)?.Distinct().ToList() ?? new List<string>();

            foreach (var grade in grades)
            {
                var item = new FilterItem
                {
                    FilterID = grade,
                    FilterName = grade,
                    IsSelected = false,
                    SelectedAction = () => RefreshProducts(true),
                };

                if (!filters.Contains(item))
                    filters.Add(item);
            }

            GradeFilters = new FilterItemsObservableCollection(filters.OrderBy(g => g.FilterName));
        }

        /// <summary>
        /// Pull-to-refresh path: rebuilds categories and reloads products with cache invalidation,
        /// without the products loading indicator.
        /// </summary>
        protected override async Task Refresh()
        {
            await ExecuteGroupsStores(true, true);
            await RefreshProducts(false, true);
        }

        /// <summary>
        /// Attaches the scan handler to the registered hardware scanner, if there is one;
        /// UnRegisterEvents detaches it the same way.
        /// </summary>
        public void RegisterEvents()
        {
            if (ScannerService?.RegisteredScanner != null)
                ScannerService.RegisteredScanner.OnScan += ScannerServiceOnScan;
        }

        public void UnRegisterEvents()
        {
            if (ScannerService?.RegisteredScanner != null)
                ScannerService.RegisteredScanner.OnScan -= ScannerServiceOnScan;
        }

        /// <summary>
        /// Session token captured in ShutDown. A different AppSession.SessionToken later means a
        /// new login, which triggers the reloads in ViewAppearing and in the debounced search.
        /// </summary>
        public string LoggedInSessionToken { get; set; }

        /// <summary>
        /// Sets up the phone search button and the header, picks up the featured setting, and
        /// decides whether products need reloading.
        /// </summary>
        public override async Task ViewAppearing()
        {
            AppBarHelper.SetRightOptions(this, true,
                new AppBarButtonOption
                {
                    ButtonText = "\uF002",
                    TextColor = Color.White,
                    ButtonEnabled = Device.Idiom == TargetIdiom.Phone,
                    ButtonVisible = Device.Idiom == TargetIdiom.Phone,
                    ButtonCommand = new SyncCommand(() => IsSearchShown = !IsSearchShown)
                });

            await RaisePropertyChanged(() => HeaderText);

            // Picks up the user's featured-items setting, treating a missing setting as off.
            if (_displayFeaturedItems != AppSession.UserSettings?.DisplayFeaturedItems)
                _displayFeaturedItems = AppSession.UserSettings?.DisplayFeaturedItems ?? false;

            // Null search text is normalized to empty.
            SearchText = SearchText ?? string.Empty;

            if (string.IsNullOrWhiteSpace(SearchText))
            {
                // Stores, categories and products are reloaded only when the session token changed
                // since ShutDown.
                if (AppSession.SessionToken != LoggedInSessionToken)
                {
                    await ExecuteGroupsStores();
                    await RefreshProducts(true);
                }

                // A bool stored under IsStoreLanding requests a full reload with cache
                // invalidation, after the current list is cleared.
                var result = NavContext.Pop("IsStoreLanding", true);
                if (result is bool)
                {
                    Products = null;
                    await ExecuteGroupsStores();
                    await RefreshProducts(true, true);
                }
            }
            else
                SearchText = string.Empty;

            AppBarHelper.SetDistrictLabelText(this, HeaderText);

            await base.ViewAppearing();
        }

        /// <summary>
        /// Product update messages set IsRefreshRequired. Initialization also sets up a single List
        /// layout option, resets paging and the app bar, and shows the end-of-shift alert when
        /// shift mode calls for it.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            Subscribe<ProductUpdateMessage>(OnProductImageUpdate);

            LayoutOptions.Clear();

            LayoutOptions.Add(new LayoutOption(LayoutType.List, "\uF009"));

            SelectedLayout = LayoutOptions[0];

            _page = 1;

            SetDefaultAppBarOptions();
            AppBarHelper.SetTitleOptions(this, "Store", true);

            if (AppSession.ShiftModeEnabled && AppSession.IsEndShiftAlert)
                await LoadEndShiftAlert();
        }


        /// <summary>
        /// Records the current session token so ViewAppearing can detect a new login; a failure is
        /// logged and reported to crash tracking.
        /// </summary>
        public override Task ShutDown()
        {
            try
            {
                LoggedInSessionToken = AppSession.SessionToken;
            }
            catch (Exception ex)
            {
                Log.Error(() => $"[ViewDisappearing]", ex);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex,
                    new Dictionary<string, string>
                    { { "Class", GetType().Name }, { "Method", "ViewDisappearing()" } });
            }

            return base.ShutDown();
        }

        /// <summary>
        /// Returns the selected IDs for StoreKey or CategoryKey, without the "View All" entry. It
        /// returns null when "View All" is selected or the type is neither key. Example: "View All"
        /// off, S1 selected and S2 not gives ["S1"].
        /// </summary>
        private List<string> GetFilteredValues(string type)
        {
            switch (type)
            {
                case StoreKey:
                    if (!Stores.Any(x => x.StoreName == AllKey && x.IsSelected))
                        return Stores.Where(x => x.StoreName != AllKey && x.IsSelected).Select(x => x.StoreId)
                            .ToList();
                    break;
                case CategoryKey:
                    if (!Categories.Any(x => x.CategoryName == AllKey && x.IsSelected))
                        return Categories.Where(x => x.CategoryName != AllKey && x.IsSelected).Select(x => x.CategoryId)
                            .ToList();
                    break;
            }

            return null;
        }

        /// <summary>
        /// Handles a hardware or camera barcode. It looks the barcode up in the catalog and opens
        /// the product when exactly one matches, or shows all matches in the list when several do;
        /// a barcode that is empty after preparation gets an alert.
        /// </summary>
        internal async void ScannerServiceOnScan(object sender, string barcode)
        {
            barcode = BarcodeHelper.PrepBarcode(barcode);

            if (string.IsNullOrEmpty(barcode))
            {
                DialogService.Alert("Unable to capture barcode.  Please try again.", null, "Warning", "OK");
                return;
            }

            ProductsLoading = true;
            // The catalog cache is bypassed if any product key has a pending invalidation flag.
            var invalidateCache = _invalidateCache.Values.Any(x => x);
            
            await DoWorkAsync(() =>
            {
                var catalog = _productService.GetCatalog(barcode: barcode, 
                    page: 1, 
                    pageSize: 10000,
                    invalidateCache: invalidateCache,
                    clearCache: invalidateCache);

                return catalog;
            })
            .ThenAsync(async results =>
            {
                if (!(results?.Products?.Any() ?? false))
                {
                    DialogService.Alert($"Could not find product with barcode {barcode}.  Please try again.",
                        null, "Warning", "OK");
                    ProductsLoading = false;
                    return;
                }
                
                // Several matches replace the list on the UI thread instead of opening one
                // product.
                if (results.Products.Count() > 1)
                {
                    var productLists = results?.Products;
                    
                    if (!_displayFeaturedItems)
                        productLists?.Where(w => w.FeaturedItem).ForEach(s => s.FeaturedItem = false);
                    
                    RunOnUiThread(() => Products = new ObservableCollection<ProductSummary>(productLists));
                }
                else
                {
                    // A single match is opened through GetProductDetail with the barcode, which
                    // also passes it on to the detail route.
                    var eventArgs = new ItemTapEventArgs(results.Products.FirstOrDefault().ProductKey);
                    await GetProductDetail(eventArgs, barcode);
                }
            })
            .SuppressDialogMessages()
            .SuppressMainLoading()
            .OnError(e =>
            {
                DialogService.Alert("An error occurred trying to retrieve the product.  Please try again.", 
                    null, 
                    "",
                    "OK");

                ProductsLoading = false;
                return null;
            })
            .Finally(() =>
            {
                ProductsLoading = false;
            })
            .Execute();
        }

        /// <summary>
        /// A product update only marks that later catalog queries should invalidate the cache.
        /// </summary>
        internal void OnProductImageUpdate(ProductUpdateMessage obj) { IsRefreshRequired = true; }
    }
}
