/*
 * Sets up the student invoice page and ties the payment amount entry's focus to two checkboxes.
 * The line-item and schedule-date templates are built in code. A change to either checkbox's
 * IsChecked calls ChangeEntryFocus, which reads both boxes and focuses or unfocuses the entry
 * after a short delay.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core.ViewModels;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    /// <summary>
    /// Page describes Student Invoice page design.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
    {
        public StudentInvoices()
        {
            InitializeComponent();
            // The list gets a DataTemplate that wraps each generated view in a ViewCell.
            LineItemList.ItemTemplate = new DataTemplate(() => new ViewCell { View = (View)CreateInvoiceLineItemView() });
            BindableLayout.SetItemTemplate(ScheduleDatesList, CreateInvoiceScheduleDatesTemplate());

            RemainingAmountCheckBox.PropertyChanged += async (sender, e) =>
            {
                // PropertyChanged fires for every property, so only IsChecked changes reach the
                // focus logic.
                if (e.PropertyName != "IsChecked") return;
                ChangeEntryFocus(sender, e);
            };

            PartialAmountCheckBox.PropertyChanged += async (sender, e) =>
            {
                if (e.PropertyName != "IsChecked") return;
                ChangeEntryFocus(sender, e);
            };

            PaymentAmountPickerEntry.Focused += async (s, e) =>
            {
                // Waits briefly before setting the cursor after the last character, so text "150"
                // gives position 3.
                await Task.Delay(100);
                PaymentAmountPickerEntry.CursorPosition = ((Telerik.XamarinForms.Input.RadEntry)s).Text.Length;
            };
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
        }

        public async void ChangeEntryFocus(object sender, PropertyChangedEventArgs e)
        {
            var remainingAmount = RemainingAmountCheckBox.IsChecked.Value;
            var partialAmount = PartialAmountCheckBox.IsChecked.Value;

            // The condition reduces to "partial unchecked": remaining true and partial false
            // unfocuses, while partial true focuses whatever remaining is.
            if ((remainingAmount && !partialAmount) || (!remainingAmount && !partialAmount))
            {
                await Task.Delay(110);
                PaymentAmountPickerEntry.Unfocus();
            }
            else
            {
                await Task.Delay(100);
                PaymentAmountPickerEntry.Focus();
            }
        }
    }
}
