/*
 * Builds the two per-item views for picking a cash amount. One is a numeric text entry whose text
 * is bound two-way to the item's AmountString. The other is a fixed-size selection box that shows
 * the item's Amount as currency and keeps its selected state in step with the item's IsSelected.
 */
using Microsoft.AppCenter.Crashes;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Exceptions;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using SELROZO.Anywhere.Views.StyleControls;
using Telerik.XamarinForms.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        #region CashPayment9s

        private DataTemplate CreateCashCustomAmountTemplate()
        {
            // The factory runs once per item, so each item gets its own Entry whose bindings
            // resolve against that item.
            return new DataTemplate(() =>
            {
                var entry = new StyleControls.Entry();
                entry.SetValue(StyleControls.Entry.WatermarkTextProperty, "Custom Amount");
                entry.WidthRequest = 428d;
                entry.HeightRequest = 89d;
                entry.SetValue(StyleControls.Entry.KeyboardProperty, Keyboard.Numeric);
                // Two-way, so text typed here is written back to AmountString on the item and is
                // not only displayed.
                entry.SetBinding(StyleControls.Entry.TextProperty,
                    new Binding(nameof(CustomAmount.AmountString), BindingMode.TwoWay));
                entry.AutomationId = "CashCustomAmount";
                return entry;
            });
        }

        private DataTemplate CreateCashAmountTemplate()
        {
            return new DataTemplate(() =>
            {
                var selection = new BoxSelection();
                // The C format follows the current culture; for example, an Amount of 20 shows as
                // $20.00 under en-US.
                selection.SetBinding(BoxSelection.TextProperty,
                    new Binding(nameof(IAmount.Amount), stringFormat: "{0:C}"));
                selection.Margin = new Thickness(2d, 0d);
                selection.WidthRequest = 150d;
                // Same 89 height as the custom amount entry.
                selection.HeightRequest = 89d;
                // Two-way, so tapping the box can change IsSelected on the item, and a change made
                // in the view model redraws the box.
                selection.SetBinding(BoxSelection.IsSelectedProperty,
                    new Binding(nameof(IAmount.IsSelected), BindingMode.TwoWay));
                selection.AutomationId = "CashAmountBoxSelection";
                return selection;
            });
        }

        #endregion
    }
}
