/*
 * Edits the payment amount of one invoice ticket-list item handed over through the navigation
 * context. ApplyQueryAttributes stores the item, and Initialize wraps it in a single
 * MultiLineInvoiceCell that becomes the only entry of StudentInvoices. TicketCommand validates the
 * cell's amount and writes it back to the item. It then updates the ticket list, refreshes the
 * promo preview when needed, publishes an update message, shows a toast and navigates back.
 * CloseCommand asks for confirmation before leaving when dirty monitoring reports unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class EditInvoiceViewModel : StudentInvoiceViewModelBase, IQueryAttributable
    {
        private MultiLineInvoiceCell _invoices;
        private IAsyncCommand<MultiLineInvoiceCell> _updateInvoicePayment;
        private IAsyncCommand _closeCommand;

        public InvoiceTicketListItem InvoiceTicketListItem { get; set; }

        public override string StudentName => InvoiceTicketListItem?.Student?.FullName;
        public MultiLineInvoiceCell Invoice
        {
            get => _invoices;
            set => SetProperty(ref _invoices, value);
        }

        public override async Task Initialize()
        {
            // Built before base.Initialize, with a price of zero when no item was received; the
            // cell's TicketCommand points at this class's override.
            Invoice = new MultiLineInvoiceCell(Mapper, InvoiceTicketListItem?.Invoice, InvoiceTicketListItem?.Price ?? decimal.Zero)
            {
                TicketCommand = TicketCommand
            };

            StudentInvoices = new ObservableCollection<MultiLineInvoiceCell>(new List<MultiLineInvoiceCell>()
            {
                Invoice
            });

            await base.Initialize();
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null || !query.ContainsKey("key"))
            {
                return;
            }

            // The key is URL-decoded before the lookup in NavContext.
            var key = System.Web.HttpUtility.UrlDecode(query["key"]);
            
            // Anything other than an InvoiceTicketListItem leaves the current item unchanged.
            if (!(NavContext.Pop(key) is InvoiceTicketListItem invoice))
            {
                return;
            }

            InvoiceTicketListItem = invoice;
        }

        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
        {
            if (IsDirtyMonitoring && IsDirty)
            {
                // Navigates back only when the confirmation returns false, which is the second
                // ("Leave") choice; otherwise the page stays open.
                if (!await DialogService.ConfirmAsync("The invoice has not been saved.", "Warning", "Stay", "Leave"))
                {
                   await NavigateBack();
                }
            }
            else
            {
                await NavigateBack();
            }
        }));

        public override IAsyncCommand<MultiLineInvoiceCell> TicketCommand => _updateInvoicePayment ?? (_updateInvoicePayment =
                                                                             new AsyncCommand<MultiLineInvoiceCell>(async i =>
        {
            // A zero or negative amount, such as 0 or -5, shows an alert and returns before the
            // item is changed.
            if (i?.PaymentAmount <= decimal.Zero)
            {
                await DialogService.AlertAsync("Payment amount cannot be less than or equal to zero.", "Warning", "OK");
                return;
            }

            // The amount is written to the item before UpdateTicketListItem, so the update carries
            // the new price.
            InvoiceTicketListItem.Price = i.PaymentAmount;

            await UpdateTicketListItem(InvoiceTicketListItem);

            // The preview is refreshed only when the ticket list has a promo code.
            if (!string.IsNullOrEmpty(TicketList?.PromoCode))
            {
                await UpdateTicketListPreview(TicketList.PromoCode);
            }

            await PublishAsync(new StudentInvoiceUpdateMessage(this));

            await DialogService.SendToastAsync($"Successfully Updated Invoice {i.InvoiceID}", new ToastOptions(ToastType.Success) 
                {
                    Margin = new Thickness(0, 10, 0, 75)
                });

            await NavigateBack();
        }));
    }
}
