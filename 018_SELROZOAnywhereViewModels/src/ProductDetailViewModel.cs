/*
 * Backs the product detail screen that adds a product line to the cart's ticket list. Navigation
 * supplies the product through ApplyQueryAttributes, which pops it from the navigation context and
 * picks a stock option, by barcode when one is given. Initialize sets up the app bar and the
 * default option. TicketCommand checks stock against what is already in the cart and the session's
 * oversell rule, and keeps a recent-students queue of at most three. It then adds the item, shows
 * a toast and navigates back. PriorPurchaseCommand swaps the page to the product's required
 * product.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class ProductDetailViewModel : ProductDetailViewModelBase, IQueryAttributable
    {
        private IAsyncCommand? _ticketCommand;

        public override IAsyncCommand TicketCommand => _ticketCommand ?? (_ticketCommand = new AsyncCommand(async () =>
        {
            if (!await CheckProductValid())
            {
                return;
            }

            var quantity = SelectedQuantity;

            // For limited stock, the check counts cart lines with the same stock option ID and
            // description equal to the product name, plus the new selection. For example, with 2
            // already in the cart and 3 selected, quantity is 5, which fails against 4 available.
            if (SelectedStockOption?.QuantityUnlimited == false)
            {
                var stockCount = TicketList?.Where(tli => tli is ProductTicketListItem).Cast<ProductTicketListItem>().ToList()
                    .Where(x => x.StockOption?.StockOptionID == SelectedStockOption?.StockOptionID && x.Description == Product?.Name)?.Sum(q => q.Quantity);
                if (stockCount != null)
                {
                    quantity = (int)stockCount + SelectedQuantity;
                }
            }

            // With no selected stock option the lifted comparison is false, so the stock checks
            // are skipped.
            if (SelectedStockOption?.QuantityAvailable < quantity)
            {
                if (SelectedStockOption?.QuantityUnlimited == false)
                {
                    // With no session, or oversell not allowed, the add is refused.
                    if (!(AppSession?.AllowOversell ?? false))
                    {
                        await DialogService.AlertAsync("This product is currently out of stock.", "Warning", "Ok");
                        return;
                    }

                    // Declining the oversell confirm goes back only when there are at most one
                    // stock option, since there is nothing else to choose; a null option list just
                    // stops here.
                    if (!await DialogService.ConfirmAsync("This product is currently out of stock. Are you sure you want to proceed?", "Warning", "Yes", "No"))
                    {
                        if (StockOptions?.Count <= 1)
                        {
                            await NavigateBack();
                        }
                        return;
                    }
                }
            }

            // Keeps recent students as a queue of at most three with the newest last. For [A,B,C],
            // picking B gives [A,C,B], and picking D gives [B,C,D]. With a null queue the else
            // branch does nothing.
            if (IsNewStudentSelected)
            {
                if (AppSession?.StudentsQueue?.Contains(SelectedStudent) == true)
                {
                    var list = AppSession.StudentsQueue.ToList();
                    list.Remove(SelectedStudent);
                    AppSession.StudentsQueue = new Queue<Student>(list);
                }

                if (AppSession?.StudentsQueue?.Count < 3)
                {
                    AppSession.StudentsQueue.Enqueue(SelectedStudent);
                }
                else
                {
                    AppSession?.StudentsQueue?.Dequeue();
                    AppSession?.StudentsQueue?.Enqueue(SelectedStudent);
                }

                RaisePropertyChanged(nameof(RecentStudents));
                IsNewStudentSelected = false;
            }

            // The line uses SelectedQuantity, not the cumulative count used for the stock check. A
            // non-zero SpecialPrice replaces Price, and QuantityAvailable is 0 when no student is
            // selected.
            await AddItemToTicketList(new ProductTicketListItem(AppSession)
            {
                Product = Product,
                StockOption = SelectedStockOption,
                Quantity = SelectedQuantity,
                Price = SpecialPrice != decimal.Zero ? SpecialPrice : Price,
                Student = SelectedStudent,
                FormFields = GetFormFields(),
                QuantityAvailable = SelectedStudent?.QuantityAvailable ?? 0
            });

            await DialogService.SendToastAsync($"Successfully Added { Product?.Name } To Cart.", new ToastOptions(ToastType.Success));
            await Task.Delay(100);
            await NavigateBack();
        }));

        private SELROZO.Anywhere.Models.StockOption? _selectedStockOption;

        private readonly IProductService _productService;

        public ProductDetailViewModel(IImageService imageService, IProductService productService, IStudentService studentService, IMedia media, IStoreService storeService)
            : base(imageService, productService, studentService, media, storeService)
        {
            _productService = productService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            AppBarHelper.SetDistrictLabelText(this, "");

            // A barcode is set only by ApplyQueryAttributes, which already picked the matching
            // option; otherwise the first option is chosen.
            if (Barcode == null)
            {
                SelectedStockOption = StockOptions?.FirstOrDefault();
            }

            AppBarHelper.SetRightOptions(this, true);
            SetNavigateButton();
        }

        public override Task ViewAppearing()
        {
            SelectedStockOption = _selectedStockOption;

            return base.ViewAppearing();
        }

        public void SetNavigateButton()
        {
            AppBarHelper.SetLeftOptions(this, new AppBarButtonOption()
            {
                ButtonText = "\uF053",
                ButtonEnabled = true,
                ButtonVisible = true,
                ButtonCommand = new AsyncCommand(async () =>
                {
                    // Taps while busy are ignored. With unsaved changes being monitored, the page
                    // navigates back only when the confirm returns false.
                    if (!IsBusy)
                    {
                        if (IsDirtyMonitoring && IsDirty)
                        {
                            if (!await DialogService.ConfirmAsync("The product is not added to the cart.", "Warning", "Stay", "Leave"))
                            {
                                await NavigateBack();
                            }
                        }
                        else
                        {
                            await NavigateBack();
                        }
                    }
                }),
                TextColor = Color.White,
            });
        }

        private ICommand? _priorPurchaseCommand;

        public ICommand PriorPurchaseCommand => _priorPurchaseCommand ?? (_priorPurchaseCommand = new AsyncCommand(async (s) =>
        {
            // Fetches the product named by RequiredProductRef and, once it arrives, shows it
            // through LoadPriorPurchaseProduct.
            await this.DoWorkAsync<Product>()
            .Do(() => _productService.GetProduct(Product.RequiredProductRef, true))
            .Then(result => LoadPriorPurchaseProduct(result))
            .Execute(nameof(PriorPurchaseCommand));
        }));

        public void LoadPriorPurchaseProduct(Product product)
        {
            // A null result leaves the page unchanged. Otherwise the student selection and error
            // are cleared because they belonged to the previous product.
            if (product == null) return;
            Product = product;
            SelectedStudent = null;
            StudentErrorMessage = string.Empty;
            SelectedStockOption = StockOptions?.FirstOrDefault();
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            // Without a key there is nothing to pop, so the current product stays.
            if (query == null || !query.ContainsKey("key"))
            {
                return;
            }

            var key = System.Web.HttpUtility.UrlDecode(query["key"]);
            // The key is URL-decoded before lookup so it matches the key the product was stored
            // under.
            var selectedProduct = NavContext.Pop<Product>(key, true);

            if (selectedProduct == null)
            {
                return;
            }

            Product = selectedProduct;

            if (query == null || !query.ContainsKey("barcode"))
            {
                SelectedStockOption = StockOptions?.FirstOrDefault();
                return;
            }

            Barcode = System.Web.HttpUtility.UrlDecode(query["barcode"]);
            // The first stock option whose barcode matches is chosen; if none matches, the first
            // option is used.
            SelectedStockOption = StockOptions?.FirstOrDefault(x => x?.Barcode == (Barcode ?? string.Empty)) ?? StockOptions?.FirstOrDefault();
        }

        private IAsyncCommand? _clearButtonClickedCommand;

        /// <summary>
        /// Clears the student selection and stock option messages without touching the product or
        /// quantity.
        /// </summary>
        public override IAsyncCommand ClearButtonClickedCommand => _clearButtonClickedCommand ?? (_clearButtonClickedCommand = new AsyncCommand(async () =>
        {
            StudentErrorMessage = string.Empty;
            SelectedStudent = null;
            StockOptionNotifyMessage = string.Empty;
            IsStockOption = false;
        }));
    }
}
