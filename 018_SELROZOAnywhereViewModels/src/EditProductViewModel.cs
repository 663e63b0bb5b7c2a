/*
 * Edits one product line already on the ticket. ApplyQueryAttributes receives the line item
 * through a navigation key. Initialize then restores the item's form values, student, stock
 * option, quantity and price into the page. TicketCommand checks stock against the rest of the
 * cart, updates the recent-students queue, writes the edited values back into the same item and
 * navigates back. Initialize and TicketCommand both rely on ProductTicketListItem having been set
 * by ApplyQueryAttributes first. CloseCommand asks for confirmation only when dirty monitoring
 * reports unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Web;
using FFImageLoading;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class EditProductViewModel : ProductDetailViewModelBase, IQueryAttributable
    {
        IAsyncCommand _ticketCommand;
        IAsyncCommand _closeCommand;
        IAsyncCommand _clearButtonClickedCommand;

        public EditProductViewModel(IImageService imageService
            , IProductService productService
            , IStudentService studentService
            , IMedia media
            , IStoreService storeService) : base(imageService, productService, studentService, media, storeService)
        {
        }

        /// <summary>
        /// The ticket line being edited. TicketCommand mutates this instance in place rather than
        /// adding a new line.
        /// </summary>
        public ProductTicketListItem ProductTicketListItem { get; set; }

        public override IAsyncCommand TicketCommand => _ticketCommand ?? (_ticketCommand = new AsyncCommand(async () =>
        {
            if (!await CheckProductValid()) return;

            var quantity = SelectedQuantity;

            // if not unlimitedQuantity then check for current cart qty
            if (!(SelectedStockOption?.QuantityUnlimited ?? true))
            {
                // Excludes the line being edited so its old quantity is not counted together with
                // the new SelectedQuantity. For example, this line holds 2 and another line with
                // the same option holds 3; selecting 4 checks 3 + 4 = 7, not 9.
                var productsInCart = TicketList?.OfType<ProductTicketListItem>().Except(new List<ProductTicketListItem> { ProductTicketListItem }).ToList();
                // Sum over an empty match yields 0, so the result is null only when TicketList is
                // null.
                var shareStockOptionsProd = productsInCart?.Where(x => x.StockOption?.StockOptionID == SelectedStockOption.StockOptionID && x.Description == Product.Name).Sum(q => q.Quantity);
                if (shareStockOptionsProd != null)
                {
                    quantity = shareStockOptionsProd.Value + SelectedQuantity;
                }
            }

            // This is a lifted comparison, so a null option or a null QuantityAvailable makes it
            // false and skips the stock check. Unlimited options are skipped again on the next
            // check.
            if (SelectedStockOption?.QuantityAvailable < quantity)
            {
                if (!(SelectedStockOption?.QuantityUnlimited ?? true))
                {
                    // With oversell allowed the user may confirm and continue. Otherwise the edit
                    // is aborted after the alert.
                    if (AppSession?.AllowOversell ?? false)
                    {
                        if (!await DialogService.ConfirmAsync("This product is currently out of stock. Are you sure you want to proceed?", "Warning", "Yes", "No")) return;
                    }
                    else
                    {
                        await DialogService.AlertAsync("This product is currently out of stock.", "Warning", "Ok");
                        return;
                    }
                }
            }

            if (IsNewStudentSelected)
            {
                // Removes the student's existing entry by rebuilding the queue, so the student
                // moves to the back instead of appearing twice.
                if (AppSession.StudentsQueue.Contains(SelectedStudent))
                {
                    var studentsQueue = AppSession.StudentsQueue.ToList();
                    studentsQueue.Remove(SelectedStudent);
                    AppSession.StudentsQueue = new Queue<Student>(studentsQueue);
                }

                // Keeps at most three recent students and drops the oldest. For example, a queue
                // of A, B, C becomes B, C, D after selecting D.
                if (AppSession.StudentsQueue.Count < 3)
                {
                    AppSession.StudentsQueue.Enqueue(SelectedStudent);
                }
                else
                {
                    AppSession.StudentsQueue.Dequeue();
                    AppSession.StudentsQueue.Enqueue(SelectedStudent);
                }

                RaisePropertyChanged(nameof(RecentStudents));
                IsNewStudentSelected = false;
            }

            ProductTicketListItem.StockOption = SelectedStockOption;
            ProductTicketListItem.Student = SelectedStudent;
            // A nonzero special price wins over the regular price. Zero means no special price
            // applies.
            ProductTicketListItem.Price = SpecialPrice != decimal.Zero ? SpecialPrice : Price;
            ProductTicketListItem.FormFields = GetFormFields();
            ProductTicketListItem.Quantity = SelectedQuantity;
            // Stores the selected student's purchase limit, or 0 when no student is chosen.
            ProductTicketListItem.QuantityAvailable = SelectedStudent?.QuantityAvailable ?? 0;

            await UpdateTicketListItem(ProductTicketListItem);
            // Re-previews the ticket with the existing promo code so discounts reflect the edited
            // line.
            if (!string.IsNullOrEmpty(TicketList?.PromoCode))
            {
                await UpdateTicketListPreview(TicketList.PromoCode);
            }

            var toastOption = new ToastOptions(SELROZO.Anywhere.Common.Interfaces.ToastType.Success)
            {
                Margin = new Thickness(0, 10, 0, 75),
            };

            await DialogService.SendToastAsync($"Successfully Updated {Product?.Name}.", toastOption);
            await NavigateBack();
        }));


        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
        {
            // "Leave" returns false and navigates back, while "Stay" keeps the page open.
            if (IsDirtyMonitoring && IsDirty)
            {
                var result = await DialogService.ConfirmAsync("The product has not been saved.", "Warning", "Stay", "Leave");

                if (!result)
                {
                    await NavigateBack();
                }
            }
            else
            {
                await NavigateBack();
            }
        }));

        public override async Task Initialize()
        {
            await base.Initialize();
            await DoWorkAsync()
                .Do(() =>
                {
                    // Pushes each saved form value into the web form that has the same key.
                    foreach (var form in ProductTicketListItem.FormFields)
                    {
                        WebForms.FirstOrDefault(wf => wf.FormFieldKey == form.Key).LoadCachedValue(form);
                    }

                    if (ProductTicketListItem.Student != null)
                    {
                        // Sets the backing field, so SelectedStudent's setter does not run here.
                        // The Finally block raises its change notification instead.
                        _selectedStudent = ProductTicketListItem.Student;
                        // Stock options are fetched for this product and student pair, then
                        // filtered before use.
                        var stockOptions = ProductService.GetStockOptions(Product.ProductKey, ProductTicketListItem.Student.StudentKey);
                        var filteredStockOptions = FilterStockOptions(stockOptions);
                        if (IsBlueBearEnabled)
                        {
                            var studentProductData = ProductService.GetProductStudentData(ProductTicketListItem?.Student?.StudentKey, Product?.ProductKey, TicketList);
                            if (studentProductData != null)
                            {
                                var stockOptionsModel = studentProductData.StockOptions;
                                foreach (var stockoption in filteredStockOptions)
                                {
                                    // An option with no matching entry gives a null price.
                                    // Convert.ToDecimal turns that into 0, which TicketCommand
                                    // treats as no special price.
                                    var stockOptionPrice = stockOptionsModel.Where(g => g.StockOptionID == stockoption.StockOptionID).FirstOrDefault()?.StockOptionPrice;
                                    stockoption.SpecialPrice = Convert.ToDecimal(stockOptionPrice);
                                }

                                if (SelectedStudent != null && studentProductData != null)
                                {
                                    SelectedStudent.QuantityAvailable = studentProductData.QuantityAvailableToStudent;
                                    SelectedStudent.CanStudentPurchase = studentProductData.CanStudentPurchase;
                                    // The limit message is shown only when the student may
                                    // purchase and has a positive remaining quantity.
                                    if (studentProductData.CanStudentPurchase && studentProductData.QuantityAvailableToStudent > 0)
                                    {
                                        StudentErrorMessage = $"Purchase limit {studentProductData.QuantityAvailableToStudent}";
                                    }
                                }

                                RaisePropertyChanged(() => IsValidStudent);
                                RaisePropertyChanged(() => IsValidQuantity);
                                RaisePropertyChanged(() => IsValidProduct);
                            }
                        }
                        
                        // StockOptions is replaced only when the item has a student; otherwise the
                        // list loaded earlier is kept.
                        StockOptions = filteredStockOptions;
                    }

                    // Reselects by ID because the option instances were just reloaded. The result
                    // is null if the saved option is no longer listed.
                    SelectedStockOption = StockOptions?.FirstOrDefault(x => x.StockOptionID == ProductTicketListItem.StockOption?.StockOptionID);
                    SelectedQuantity = ProductTicketListItem.Quantity;
                    // The saved price is restored as-is rather than recomputed from the options.
                    Price = ProductTicketListItem.Price;
                })
                .SuppressDialogMessages()
                .SetLoadingMessage("Loading Product...")
                .Then(Clean)
                .Finally(() =>
                {
                    // These notifications refresh the bindings for the state changed through
                    // backing fields and restored values during the load.
                    RaisePropertyChanged(nameof(SelectedStudent));
                    RaisePropertyChanged(nameof(QuantityString));
                    RaisePropertyChanged(nameof(IsValidStudent));
                    RaisePropertyChanged(nameof(IsValidQuantity));
                    RaisePropertyChanged(nameof(IsValidProduct));
                })
                .OnError(async ex =>
                {
                    // On any load failure the user is alerted and the page is closed.
                    await DialogService.AlertAsync("An error occurred retrieving the product information.  Please try again.", "", "OK");
                    await NavigateBack();
                })
                .Execute();
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            // Without a "key" entry the call does nothing and the previous item stays in place.
            if (query == null || !query.ContainsKey("key")) return;

            // The query value is URL-decoded before it is used as the lookup key.
            var key = HttpUtility.UrlDecode(query["key"]);

            // If the popped object is not a ProductTicketListItem, the page keeps its current item
            // and product.
            if (!(NavContext.Pop(key, true) is ProductTicketListItem product)) return;

            ProductTicketListItem = product;
            Product = ProductTicketListItem.Product;
        }

        /// <summary>
        /// Clearing resets the student and stock-option messages and flags, but leaves the quantity
        /// and price unchanged.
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
