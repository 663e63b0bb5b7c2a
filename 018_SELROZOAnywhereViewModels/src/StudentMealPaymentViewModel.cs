/*
 * Concrete meal-payment screen. Initialize sets up the app bar before the base class builds the
 * amount tiles, ApplyQueryAttributes loads the Student passed through navigation, and
 * TicketCommand turns the chosen FundAmount into a cart item. A student already in the cart gets a
 * confirmation and an in-place price update; a new item is added, a toast is shown and the page
 * navigates back.
 */
using System;
using System.Linq;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Common.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.ViewModels.Helpers;
using SELROZO.Anywhere.ViewModels.Models;
using Xamarin.Forms;
using System.Web;

namespace SELROZO.Anywhere.ViewModels
{
    public class StudentMealPaymentViewModel : StudentMealPaymentViewModelBase, IQueryAttributable
    {
        #region Private Member Variables

        private IAsyncCommand _ticketCommand;
        
        #endregion
        
        #region Properties

        /// <summary>
        /// Created on first read and reused; the ticket is priced at FundAmount with quantity 1,
        /// and IsOtherAmountValid decides whether anything reaches the cart.
        /// </summary>
        public override IAsyncCommand TicketCommand => _ticketCommand ?? (_ticketCommand = new AsyncCommand(async () =>
        {
            var ticket = new MealPaymentTicketListItem { Student = Student, Price = FundAmount, Quantity = 1 };

            if (IsOtherAmountValid)
            {
                // Cart entries are matched by StudentNumber, so a second payment for the same
                // student updates the first instead of adding another entry.
                var item = TicketList.FirstOrDefault(x => (x as MealPaymentTicketListItem)?.Student?.StudentNumber == Student.StudentNumber) as MealPaymentTicketListItem;
                if (item != null)
                {
                    var confirm = await DialogService.ConfirmAsync($"Meal payment for ID# {Student?.StudentNumber} is already in the cart.  Would you like to update it?", "Warning", "Yes", "No");
                    if (confirm)
                    {
                        item.Price = FundAmount;
                        await UpdateTicketListItem(item);
                        // With a promo code applied, the preview is refreshed to reflect the new
                        // price.
                        if (!string.IsNullOrEmpty(TicketList?.PromoCode))
                            await this.UpdateTicketListPreview(TicketList.PromoCode);

                        DialogService.SendToast($"Successfully updated Meal Payment for #ID {Student?.StudentNumber}", new ToastOptions(ToastType.Success));
                    }
                }
                else
                {
                    await AddItemToTicketList(ticket);
                    await DialogService.SendToastAsync("Successfully Added Meal Payment.", new ToastOptions(ToastType.Success));
                    // Waits 100 ms after the toast before navigating back.
                    await Task.Delay(100);
                    await NavigateBack();
                }
            }
            else
                await DialogService.AlertAsync("Please enter a value within the\nmin/max range to continue");
        }));
        #endregion

        #region Public Overrided/Virtuals

        public override async Task Initialize()
        {
            AppBarHelper.SetLeftOptions(this, new IAppBarButtonOption[]{ new AppBarButtonOption
            {
                ButtonText = "\uF053",
                ButtonEnabled = true,
                ButtonVisible = true,
                ButtonCommand = new AsyncCommand(async ()=>
                {
                    await NavigateBack();
                }),
                TextColor = Color.White,
            }});

            AppBarHelper.SetTitleOptions(this, "Meal Payment");
            AppBarHelper.SetDistrictLabelText(this, "");
            
            await base.Initialize();
        }

        public override async Task ViewAppearing()
        {
            AppBarHelper.SetRightOptions(this);
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            // Only a "key" entry matters; it is URL-decoded and used to pop the Student stored in
            // NavContext under that key.
            if (query == null || !query.ContainsKey("key")) return;

            var key = HttpUtility.UrlDecode(query["key"]);
            var student = NavContext.Pop<Student>(key, true);

            if (student == null) return;

            Student = student;

            // Student is a plain auto-property, so bindings are told about the change explicitly.
            RaisePropertyChanged(() => Student);
        }
        
        #endregion
    }
}
