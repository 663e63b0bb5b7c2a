/*
 * Builds, in code, the row template for the reconciliation page's bill list. Each row binds to one
 * EODBillDetails item: the user edits the bill value and count, two icons show or hide by the
 * item's flags, and a label shows the amount.
 */
using SELROZO.Anywhere.Common.Pages;
using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using System.Timers;
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Services;
using SELROZO.Anywhere.Common.Views;
using Telerik.XamarinForms.Input;
using Microsoft.AppCenter.Analytics;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        /// <summary>
        /// Static, so it needs no page instance. The factory lambda runs for each row the list
        /// creates, so every row gets its own controls and gesture recognizers.
        /// </summary>
        private static DataTemplate CreateBillDetailsTemplate()
        {
            return new DataTemplate(() =>
            {
                var billValue = new Entry { Keyboard = Keyboard.Numeric };
                // TwoWay writes typed text back into the item's BillValue. The numeric keyboard is
                // only an input hint and does not validate the text.
                billValue.SetBinding(Entry.TextProperty, nameof(EODBillDetails.BillValue), BindingMode.TwoWay);

                var decrementIcon = new Image();
                decrementIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(EODBillDetails.BillsDecrementIcon));
                var decrementTap = new TapGestureRecognizer();
                // Binding to "." passes the row's whole EODBillDetails item as the parameter, so a
                // handler can tell which row was tapped.
                decrementTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                decrementIcon.GestureRecognizers.Add(decrementTap);

                var clearIcon = new Image();
                clearIcon.SetBinding(VisualElement.IsVisibleProperty, nameof(EODBillDetails.BillsClearIcon));
                var clearTap = new TapGestureRecognizer();
                clearTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                clearIcon.GestureRecognizers.Add(clearTap);

                var billCount = new Entry { Keyboard = Keyboard.Numeric };
                billCount.SetBinding(Entry.TextProperty, nameof(EODBillDetails.BillCount), BindingMode.TwoWay);
                var countTap = new TapGestureRecognizer();
                countTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                billCount.GestureRecognizers.Add(countTap);

                var billAmount = new Label();
                // Uses the default one-way binding, so the amount is display only. Edits reach the
                // item through the value and count entries.
                billAmount.SetBinding(Label.TextProperty, nameof(EODBillDetails.BillAmount));

                // Child order sets the left-to-right layout: value, the two icons, count, then
                // amount.
                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { billValue, decrementIcon, clearIcon, billCount, billAmount }
                };
            });
        }
    }
}
