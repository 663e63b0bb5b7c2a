/*
 * Edits the amount of one meal-payment ticket-list item handed over through the navigation
 * context. ApplyQueryAttributes stores the item, and Initialize loads its price into FundAmount.
 * Initialize then either selects the matching preset amount or fills OtherAmount. TicketCommand
 * saves the amount to the item and, when it is valid, updates the ticket list and promo preview
 * before navigating back. CloseCommand warns about unsaved changes when dirty monitoring is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class EditMealPaymentViewModel : StudentMealPaymentViewModelBase, IQueryAttributable
    {
        private IAsyncCommand _closeCommand;
        private IAsyncCommand _ticketCommand;

        public MealPaymentTicketListItem MealPaymentTicketListItem { get; set; }

        public override IAsyncCommand TicketCommand => _ticketCommand ?? (_ticketCommand = new AsyncCommand(async () =>
        {
            // The price is assigned before the validity check, so the item holds FundAmount even
            // when the alert path is taken.
            MealPaymentTicketListItem.Price = FundAmount;
            if (IsOtherAmountValid)
            {
                // The success toast is sent before UpdateTicketListItem and the preview refresh
                // run.
                await DialogService.SendToastAsync("Successfully Updated Meal Payment.", new ToastOptions(ToastType.Success)
                {
                    Margin = new Thickness(0, 10, 0, 75)
                });
                await UpdateTicketListItem(MealPaymentTicketListItem);
                if (!string.IsNullOrEmpty(TicketList?.PromoCode))
                {
                    await UpdateTicketListPreview(TicketList.PromoCode);
                }
                await NavigateBack();
            }
            else
            {
                await DialogService.AlertAsync("Please enter a value within the\nmin/max range to continue", "", "OK");
            }
        }));

        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
        {
            if (IsDirtyMonitoring && IsDirty)
            {
                if (!await DialogService.ConfirmAsync("The meal payment has not been saved.", "Warning", "Stay", "Leave"))
                {
                    // Navigates back only when the confirmation returns false, which is the
                    // "Leave" choice.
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

            // Runs after base.Initialize and assumes MealPaymentTicketListItem was set by
            // ApplyQueryAttributes.
            FundAmount = MealPaymentTicketListItem.Price;
            // Preset amounts are looked up by the price's string form, so a price of 25 is checked
            // as the key "25".
            var key = MealPaymentTicketListItem.Price.ToString();
            if (!PaymentAmounts.ContainsKey(key))
            {
                // A price that is not a preset key is treated as a custom amount.
                OtherAmount = MealPaymentTicketListItem.Price;
            }
            else
            {
                // The matching preset is found by decimal equality with the price and marked as
                // selected.
                MealAmounts.FirstOrDefault(x => x.Amount == MealPaymentTicketListItem.Price).IsSelected = true;
            }
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null || !query.ContainsKey("key"))
            {
                return;
            }

            // The key is URL-decoded before the lookup in NavContext.
            var key = System.Web.HttpUtility.UrlDecode(query["key"]);

            // Anything other than a MealPaymentTicketListItem leaves the current item unchanged.
            if (!(NavContext.Pop(key) is MealPaymentTicketListItem mealPayment))
            {
                return;
            }

            MealPaymentTicketListItem = mealPayment;
        }
    }
}
