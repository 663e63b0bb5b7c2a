/*
 * Loads the invoices of a set of students and lets the user add or remove them, in whole or in
 * part, as items of the shared cart (`TicketList`, inherited from the base class).
 * `ApplyQueryAttributes` must fill `SelectedStudents` before `Initialize` runs `LoadInvoices`,
 * which builds one cell per invoice, marks cells already in the cart and groups them by student.
 * Taps open a payment popup, and `AddInvoiceToTicketCommand` routes through `AddToCartAsync`,
 * `TicketCommand` and `RemoveFromTicketList` to change the cart. Cart entries are matched to cells
 * by both `InvoiceID` and `StudentKey`. `PendingChanges` is set by any cell edit, cleared after a
 * cart write and checked by the back button.
 */
namespace SELROZO.Anywhere.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using System.Windows.Input;
    using AutoMapper;
    using SELROZO.Anywhere.Common;
    using SELROZO.Anywhere.Common.Interfaces;
    using SELROZO.Anywhere.Common.Messages;
    using SELROZO.Anywhere.Core.Commands;
    using SELROZO.Anywhere.Core.Interfaces;
    using SELROZO.Anywhere.Models;
    using SELROZO.Anywhere.Service.Common.Interfaces;
    using SELROZO.Anywhere.ViewModels.Helpers;
    using Telerik.XamarinForms.DataControls.ListView;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using static SELROZO.Anywhere.ViewModels.Helpers.AppBarHelper;

    public class StudentInvoicesViewModel : StudentInvoiceViewModelBase, IQueryAttributable
    {
        /// <summary>
        /// Source of invoice records, queried once per selected student each time `LoadInvoices`
        /// runs.
        /// </summary>
        private readonly IStudentInvoiceService _studentInvoiceService;
        /// <summary>
        /// Lazily created on first read of `TicketCommand` and reused afterwards, so every cell
        /// shares the same command instance.
        /// </summary>
        private IAsyncCommand<MultiLineInvoiceCell> _addToTicketCommand;

        public StudentInvoicesViewModel(IStudentInvoiceService studentInvoiceService) =>
            _studentInvoiceService = studentInvoiceService;

        private MultiLineInvoiceCell _selectedInvoice;

        // View trigger for the Popup
        private bool _showInvoiceDetailPopup;
        /// <summary>
        /// Backing value read only while `StudentInvoices` is null; once cells exist the getter
        /// computes the value from them instead.
        /// </summary>
        private bool _isAllAddedToCart;

        private Student _student;

        /// <summary>
        /// Filled by `ApplyQueryAttributes` from the navigation context; `LoadInvoices` aborts and
        /// navigates back while it is null.
        /// </summary>
        private List<Student> _selectedStudents;

        public MultiLineInvoiceCell SelectedInvoice
        {
            get => _selectedInvoice;
            set => SetProperty(ref _selectedInvoice, value);
        }

        /// <summary>
        /// Empty here because each cell carries its own student name, with the invoice count
        /// appended, which also serves as its group key.
        /// </summary>
        public override string StudentName => string.Empty;

        public List<Student> SelectedStudents
        {
            get => _selectedStudents;
            set
            {
                // Null and the same reference are ignored, so a null assignment keeps the previous
                // list.
                if (_selectedStudents == value || value == null) return;
                SetProperty(ref _selectedStudents, value);
            }
        }

        public string StudentInvoiceHeader { get; set; }

        /// <summary>
        /// Set true by any cell's `ChangeMade` callback and false after a cart write; the back
        /// button asks for confirmation while it is true.
        /// </summary>
        public bool PendingChanges { get; set; }

        public bool ShowInvoiceDetailPopup
        {
            get => _showInvoiceDetailPopup;
            set => SetProperty(ref _showInvoiceDetailPopup, value);
        }

        public bool IsAllAddedToCart
        {
            // `All` returns true for an empty collection, so a loaded student with no invoices
            // counts as all added and the button reads "Remove All From Cart".
            get => StudentInvoices == null ? _isAllAddedToCart : StudentInvoices.All(x => x.IsAddedToCart);
            set
            {
                // Once cells are loaded the stored value no longer affects the getter; only the
                // change notifications matter.
                SetProperty(ref _isAllAddedToCart, value);
                RaisePropertyChanged("AddAllCartButtonText");
            }
        }

        public string AddAllCartButtonText =>
            IsAllAddedToCart ? "Remove All From Cart" : "Add All To Cart";

        /// <summary>
        /// One group per distinct cell `StudentName`, rebuilt on every load and announced manually
        /// because this is a plain auto-property.
        /// </summary>
        public List<ObservableGroupCollection<string, MultiLineInvoiceCell>> InvoiceGroupedData { get; set; }

        public async Task LoadInvoices()
        {
            // Without students there is nothing to query, so the user is warned and the page is
            // left instead of showing an empty list.
            if (SelectedStudents == null)
            {
                DialogService.Alert("There was an issue loading student invoices. Please Try again", null);
                await NavigateBack();
                return;
            }

            // `Do` builds the full cell list and `Then` publishes it to the bound properties; the
            // list is only assigned after every student has been queried.
            await DoWorkAsync<IEnumerable<MultiLineInvoiceCell>>().Do(() =>
            {
                // Clear invoices
                StudentInvoices?.Clear();
                var studentInvoices = new List<MultiLineInvoiceCell>();

                // Reset so a previous load's header does not leak into the first student's name.
                StudentInvoiceHeader = string.Empty;

                foreach(var student in SelectedStudents)
                {
                    var result = _studentInvoiceService.GetStudentInvoices(student.StudentKey).ToList();
                    var invoiceCount = result.Count();
                    // Per student: 3 invoices give " (3 Invoices)", 1 gives " (1 Invoice)", and 0
                    // also gives " (0 Invoice)". After the loop the header holds the last
                    // student's value.
                    if (invoiceCount > 1)
                    {
                        StudentInvoiceHeader = $" ({invoiceCount} Invoices)";
                    }
                    else
                    {
                        StudentInvoiceHeader = $" ({invoiceCount} Invoice)";
                    }

                    // Appending the header to the name makes it a per-student group key; two
                    // students with the same full name and invoice count would fall into one
                    // group.
                    studentInvoices.AddRange(result.Select(item => new MultiLineInvoiceCell(Mapper, item)
                    {
                        TicketCommand = TicketCommand,
                        StudentKey = student.StudentKey,
                        StudentName = student.FullName + StudentInvoiceHeader
                    }));
                }
               
                // Numbering spans all students: with 2 and 1 invoices the cells read "Invoice 1 of
                // 3" to "Invoice 3 of 3". A single invoice overall leaves `InvoiceOf` unset.
                var total = studentInvoices.Count();
                studentInvoices.ForEach(i =>
                {
                    if (total > 1)
                    {
                        var invoiceOf = studentInvoices.IndexOf(i) + 1;
                        i.InvoiceOf = $"Invoice {invoiceOf} of {total}";
                    }

                    // Any edit inside a cell marks the page dirty so leaving it asks for
                    // confirmation.
                    i.ChangeMade = () => PendingChanges = true;

                    // Matching on both invoice and student keeps the same invoice selected for
                    // different students as separate cart entries.
                    var ticketListItem = TicketList?.FirstOrDefault(x => (x as InvoiceTicketListItem)?.Invoice?.InvoiceID == i.InvoiceID && (x as InvoiceTicketListItem)?.Student?.StudentKey == i?.StudentKey) as InvoiceTicketListItem;

                    // Already in cart.
                    if (ticketListItem != null)
                    {
                        i.IsAddedToCart = true;
                        // Restores the amount already in the cart rather than a default, so
                        // reopening the page shows what will be paid.
                        i.PaymentAmount = ticketListItem.Price;
                    }
                });

                return studentInvoices;
            })
            .Then(invoiceList =>
                {
                    // A new collection replaces the old one, so bindings pick up the list through
                    // the property change rather than item changes.
                    StudentInvoices = new System.Collections.ObjectModel.ObservableCollection<MultiLineInvoiceCell>(invoiceList);
                    InvoiceGroupedData = StudentInvoices.GroupBy(x => x.StudentName)
                    .Select(p => new ObservableGroupCollection<string, MultiLineInvoiceCell>(p.Key, p)).ToList();

                    // These properties are computed or plain auto-properties, so bindings only
                    // refresh when notified explicitly here.
                    RaisePropertyChanged("IsAllAddedToCart");
                    RaisePropertyChanged("AddAllCartButtonText");
                    RaisePropertyChanged("StudentInvoiceHeader");
                    RaisePropertyChanged("InvoiceGroupedData");
                })
            .Execute(nameof(LoadInvoices));
        }

        public override IAsyncCommand<MultiLineInvoiceCell> TicketCommand =>
            _addToTicketCommand ?? (_addToTicketCommand = new AsyncCommand<MultiLineInvoiceCell>(async m =>
            {
                // Zero or negative amounts never reach the cart; the command returns after the
                // warning without changing anything.
                if(m.PaymentAmount <= 0M)
                {
                    await DialogService.AlertAsync("Payment amount cannot be less than or equal to zero.", "Warning", "OK");
                    return;
                }

                var invoiceCartItem = TicketList?.FirstOrDefault(x => (x as InvoiceTicketListItem)?.Invoice?.InvoiceID == m.InvoiceID && (x as InvoiceTicketListItem)?.Student?.StudentKey == m?.StudentKey) as InvoiceTicketListItem;

                // Already in cart.
                if (invoiceCartItem != null)
                {
                    // Answering No leaves the cart entry and its price unchanged; either answer
                    // returns without adding a second entry.
                    if (await DialogService.ConfirmAsync($"{m.InvoiceID} is already in the cart.  Would you like to update it?", "Warning", "Yes", "No"))
                    {
                        invoiceCartItem.Price = m.PaymentAmount;

                        await UpdateTicketListItem(invoiceCartItem);
                        // With a promo code applied, the cart preview is recalculated so discounts
                        // reflect the new price.
                        if (!string.IsNullOrEmpty(TicketList?.PromoCode))
                        {
                            await UpdateTicketListPreview(TicketList.PromoCode);
                        }

                        PendingChanges = false;

                        DialogService.SendToast($"Successfully Updated Invoice {m.InvoiceID}", new ToastOptions(ToastType.Info));
                    }

                    return;
                }
                var invoiceItem = new InvoiceTicketListItem
                {
                    Invoice = m.Invoice,
                    Price = m.PaymentAmount
                };

                // Taken from the selected students by key; null if the cell's student is not in
                // that list.
                invoiceItem.Student = SelectedStudents?.FirstOrDefault(x => x.StudentKey == m.StudentKey);

                invoiceItem.Quantity = 1;
                
                // Call Base
                await AddItemToTicketList(invoiceItem);

                PendingChanges = false;

                // Refreshes the right-hand app bar options after the cart gains an item.
                AppBarHelper.SetRightOptions(this, true);
            }));

        /// <summary>
        /// Base setup runs first, then invoices load before the app bar and message subscription
        /// are set up.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            await LoadInvoices();

            AppBarHelper.SetLeftOptions(this, new AppBarButtonOption
            {
                ButtonText = "\uf053",
                ButtonEnabled = true,
                ButtonVisible = true,
                ButtonCommand = new AsyncCommand(async () =>
                {
                    // Unsaved cell edits require confirmation; answering No stays on the page.
                    if (PendingChanges)
                    {
                        if (await DialogService.ConfirmAsync("You have un-saved changes.  If you continue you will lose your changes.  Are you sure?", "Warning", "Yes", "No"))
                        {
                            await NavigateBack();
                        }
                    }
                    else
                    {
                        await NavigateBack();
                    }
                }),
                TextColor = Color.White
            });
            AppBarHelper.SetTitleOptions(this, "Invoices", false);

            // Subscribing after the load means `StudentInvoices` is normally populated when the
            // handler runs.
            Subscribe<StudentInvoiceUpdateMessage>(OnStudentInvoiceUpdate);

            AppBarHelper.SetDistrictLabelText(this, string.Empty);
        }
        
        /// <summary>
        /// Re-syncs every cell with the cart after another view changes it: cells still in the cart
        /// take the cart price, the others are reset.
        /// </summary>
        protected internal virtual void OnStudentInvoiceUpdate(StudentInvoiceUpdateMessage obj)
        {
            StudentInvoices.ForEach(x =>
            {
                var invoiceItem = TicketList?.FirstOrDefault(a => (a as InvoiceTicketListItem)?.Invoice?.InvoiceID == x?.InvoiceID && (a as InvoiceTicketListItem)?.Student?.StudentKey == x?.StudentKey) as InvoiceTicketListItem;
                if(invoiceItem != null)
                {
                    x.PaymentAmount = invoiceItem.Price;
                    // Example: `InvoiceAmount` 100, `TotalPayments` 40 and price 60 select the
                    // remaining option; price 25 selects partial.
                    if(invoiceItem.Price == x.InvoiceAmount - x.TotalPayments )
                    {
                        x.IsRemainingPaymentOptionSelected = true;
                    }
                    else
                    {
                        x.IsPartialPaymentOptionSelected = true;
                    }
                }
                else
                {
                    // Gives the unpaid amount back before clearing it: remaining 0 and payment 60
                    // become remaining 60 and payment 0.
                    x.RemainingAmount = x.RemainingAmount + x.PaymentAmount;
                    x.PaymentAmount = 0M;
                    x.IsAddedToCart = false;
                    x.IsPartialPaymentOptionSelected = false;
                    x.IsRemainingPaymentOptionSelected = false;
                }
            });
            RaisePropertyChanged(nameof(StudentInvoices));
            RaisePropertyChanged(nameof(IsAllAddedToCart));
            RaisePropertyChanged(nameof(AddAllCartButtonText));
        }

        public override async Task ViewAppearing()
        {
            // Set before the base call so the right-hand options are in place each time the page
            // shows.
            AppBarHelper.SetRightOptions(this, true);

            await base.ViewAppearing();
        }
        // If have a popup will use the same command that ItemTapped calls. (1)
        public IAsyncCommand<MultiLineInvoiceCell> SelectionPaymentCommand => _selectionPaymentCommand ?? (_selectionPaymentCommand = new AsyncCommand<MultiLineInvoiceCell>(e => ShowInvoicePaymentPopup(e)));

        /// <summary>
        /// Lazily created backing for `SelectionPaymentCommand`.
        /// </summary>
        private IAsyncCommand<MultiLineInvoiceCell> _selectionPaymentCommand;

        /// <summary>
        /// List taps arrive as event args and are unwrapped to the tapped cell before the popup
        /// logic.
        /// </summary>
        public IAsyncCommand<ItemTapEventArgs> SelectionChangedCommand => _selectionChangedCommand ?? (_selectionChangedCommand = new AsyncCommand<ItemTapEventArgs>(e => SetSelectedInvoice(e)));

        private IAsyncCommand<ItemTapEventArgs> _selectionChangedCommand;

        /// <summary>
        /// A tapped item that is not a `MultiLineInvoiceCell` becomes null, which
        /// `ShowInvoicePaymentPopup` ignores.
        /// </summary>
        private async Task SetSelectedInvoice(ItemTapEventArgs e)
            => await ShowInvoicePaymentPopup(e.Item as MultiLineInvoiceCell);

        /// <summary>
        /// Opens the popup for a cell and preselects the payment option that matches its cart
        /// state.
        /// </summary>
        private async Task ShowInvoicePaymentPopup(MultiLineInvoiceCell item)
        {
            await DoWorkAsync().Do(() =>
            {
                if (item != null)
                {
                    ShowInvoiceDetailPopup = true;

                    // Assigning null before the item means the value actually changes even when
                    // the tapped cell is already selected.
                    SelectedInvoice = null;

                    SelectedInvoice = item;

                    // Not in cart
                    if (!SelectedInvoice.IsAddedToCart)
                    {
                        SelectedInvoice.IsRemainingPaymentOptionSelected = false;
                        SelectedInvoice.IsPartialPaymentOptionSelected = false;

                        return;
                    }

                    // Partial Payment
                    if (SelectedInvoice.RemainingAmount > 0M)
                    {
                        // A positive remaining amount means the cart holds only part of the
                        // balance, e.g. 40 paid of 60 leaves 20 and selects partial.
                        SelectedInvoice.IsPartialPaymentOptionSelected = true;
                    }
                    else // Remaining Amount.
                    {
                        SelectedInvoice.IsRemainingPaymentOptionSelected = true;
                    }

                }
            })
            .Execute(nameof(ShowInvoicePaymentPopup));
        }

        // Cancel or Ok
        public ICommand ShowHideInvoiceDetailPopup => _showHideInvoiceDetailPopup ?? (_showHideInvoiceDetailPopup = new SyncCommand(() =>
        {
            // Delete from cart 
            if (!SelectedInvoice.IsAddedToCart)
            {
                // Closing the popup on a cell that is not in the cart discards the typed amount
                // and option choice.
                SelectedInvoice.PaymentAmount = 0M;
                SelectedInvoice.IsPartialPaymentOptionSelected = false;
                SelectedInvoice.IsRemainingPaymentOptionSelected = false;
            }

            // Toggling serves both Cancel and OK, so the same command opens and closes the popup.
            ShowInvoiceDetailPopup = !ShowInvoiceDetailPopup;
        }));

        private ICommand _showHideInvoiceDetailPopup;

        /// <summary>
        /// A cell argument toggles that one invoice; a null argument acts on every invoice,
        /// removing all if all are in the cart, otherwise adding the missing ones.
        /// </summary>
        public IAsyncCommand<MultiLineInvoiceCell> AddInvoiceToTicketCommand =>
                    _addInvoiceToTicketCommand ?? (_addInvoiceToTicketCommand = new AsyncCommand<MultiLineInvoiceCell>(async item =>
                    {
                        if (item != null)
                        {
                            // `AddToCartAsync` returns void, so the check below runs once it
                            // reaches its first await; an add has already set `IsAddedToCart` by
                            // then, so the popup closes after adding and stays open after
                            // removing.
                            AddToCartAsync(item);
                            if (item.IsAddedToCart)
                            {
                                ShowInvoiceDetailPopup = false;
                            }
                        }         
                        else
                        {
                            if (IsAllAddedToCart)
                            {
                                foreach(var invoiceItem in StudentInvoices ?? Enumerable.Empty<MultiLineInvoiceCell>())
                                {
                                    if (TicketList?.FirstOrDefault(x => (x as InvoiceTicketListItem)?.Invoice?.InvoiceID == invoiceItem?.InvoiceID && (x as InvoiceTicketListItem)?.Student?.StudentKey == invoiceItem?.StudentKey) is InvoiceTicketListItem invoiceCartItem)
                                    {               
                                        // Each removal gives the paid amount back to the cell's
                                        // remaining amount and publishes a cart update.
                                        await RemoveFromTicketList(invoiceItem, invoiceCartItem);
                                    }
                                }
                            }
                            else
                            {
                                // Cells already in the cart are skipped, so running this twice
                                // does not add duplicates.
                                StudentInvoices?.ForEach(invoiceItem => {
                                    if (TicketList?.FirstOrDefault(x => (x as InvoiceTicketListItem)?.Invoice?.InvoiceID == invoiceItem?.InvoiceID && (x as InvoiceTicketListItem)?.Student?.StudentKey == invoiceItem?.StudentKey) != null || invoiceItem == null)
                                    {
                                        return;
                                    }

                                    invoiceItem.IsAddedToCart = true;
                                    // Bulk adds always pay the full remaining balance, whatever
                                    // option was chosen before.
                                    invoiceItem.PaymentAmount = invoiceItem.RemainingAmount;

                                    invoiceItem.TicketCommand.Execute(invoiceItem);
                                });

                                await DialogService.SendToastAsync("Invoices have been added to the cart", new ToastOptions(ToastType.Info));
                            }
                        }

                        // Raised after either branch because the all-in-cart state and button text
                        // depend on every cell.
                        RaisePropertyChanged("IsAllAddedToCart");
                        RaisePropertyChanged("AddAllCartButtonText");
                    }));

        private IAsyncCommand<MultiLineInvoiceCell> _addInvoiceToTicketCommand;

        /// <summary>
        /// Decides between three cases from the cell flag and whether a matching cart entry exists:
        /// remove, reset a stale flag, or add.
        /// </summary>
        public async void AddToCartAsync(MultiLineInvoiceCell invoiceItem)
        {
            if(invoiceItem == null)
            {
                return;
            }

            TicketListItem cartItem = null;
            if (TicketList?.FirstOrDefault(x => (x as InvoiceTicketListItem)?.Invoice?.InvoiceID == invoiceItem?.InvoiceID && (x as InvoiceTicketListItem)?.Student?.StudentKey == invoiceItem?.StudentKey) is InvoiceTicketListItem invoiceCartItem)
            {
                cartItem = invoiceCartItem;
            }

            // Flag and cart entry both present: the tap means remove.
            if (cartItem != null && invoiceItem.IsAddedToCart) // Remove from cart.
            {
                await RemoveFromTicketList(invoiceItem, cartItem);

            }
            else if (cartItem == null && invoiceItem.IsAddedToCart) // Failed step need to reset.
            {
                // The flag says added but the cart has no entry, so the cell is reset to not added
                // with no payment.
                invoiceItem.IsAddedToCart = false;
                invoiceItem.PaymentAmount = 0M;
            }
            else // Add to cart
            {
                // The flag is set before the command runs and is recomputed from the cart
                // afterwards.
                invoiceItem.IsAddedToCart = true;
                if (invoiceItem.IsPartialPaymentOptionSelected)
                {
                    // Partial payments keep the amount the user typed.
                    invoiceItem.PaymentAmount = invoiceItem.PaymentAmount;
                }
                else
                {
                    // A full payment adds the remaining balance to any amount already entered,
                    // e.g. remaining 50 and payment 0 give 50.
                    invoiceItem.PaymentAmount = invoiceItem.RemainingAmount + invoiceItem.PaymentAmount;
                }
                await TicketCommand.ExecuteAsync(invoiceItem);
                // `TicketCommand` can return without adding (amount zero or less), so the flag is
                // recomputed from the actual cart contents.
                invoiceItem.IsAddedToCart = TicketList?.Any(x => (x as InvoiceTicketListItem)?.Invoice?.InvoiceID == invoiceItem.InvoiceID && (x as InvoiceTicketListItem)?.Student?.StudentKey == invoiceItem.StudentKey) == true;
                if (invoiceItem.IsAddedToCart)
                    await DialogService.SendToastAsync($"Successfully Added Invoice {invoiceItem.InvoiceID}", new ToastOptions(ToastType.Info));
            }
        }

        /// <summary>
        /// Resets the cell before removing its cart entry, so the cell shows as not added even
        /// while the removal is still running.
        /// </summary>
        public async Task RemoveFromTicketList(MultiLineInvoiceCell invoiceItem, TicketListItem ticketListItem)
        {
            invoiceItem.IsAddedToCart = false;

            // Example: remaining 20 and payment 40 become remaining 60 and payment 0.
            invoiceItem.RemainingAmount += invoiceItem.PaymentAmount;
            invoiceItem.PaymentAmount = 0M;

            invoiceItem.IsPartialPaymentOptionSelected = false;
            invoiceItem.IsRemainingPaymentOptionSelected = false;

            await RemoveTicketFromList(ticketListItem);
        }

        /// <summary>
        /// Removes the entry on the UI thread, then publishes `TicketListUpdateMessage` so other
        /// views can re-sync with the cart.
        /// </summary>
        public async Task RemoveTicketFromList(TicketListItem ticketListItem)
        {
            await DoWorkAsync().Do(() =>
            {
                RunOnUiThread(() =>
                {
                    TicketList?.Remove(ticketListItem);

                    RaisePropertyChanged(nameof(ShowTicketList));
                });

            }).Execute(nameof(RemoveTicketFromList));

            await PublishAsync(new TicketListUpdateMessage(this));
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            // Without a "key" entry the query carries no students and `SelectedStudents` keeps its
            // current value.
            if (query == null || !query.ContainsKey("key"))
            {
                return;
            }

            // The key arrives URL-encoded and must be decoded before it matches the stored
            // navigation entry.
            var key = HttpUtility.UrlDecode(query["key"]);
            // Anything other than a student list under that key is ignored.
            if (!(NavContext.Pop(key, true) is IList<Student> result))
            {
                return;
            }

            // Copies the list into a new `List` so later changes go through this view model's own
            // copy.
            SelectedStudents = result.ToList();
        }
    }
}
