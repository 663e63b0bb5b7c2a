/*
 * Builds the data template for invoice schedule dates. Each item becomes a label that shows the
 * item itself as text, inside a border drawn only on its right edge. The label's style is looked
 * up by key, first in this view's resources and then in the application's.
 */
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentInvoiceContentView : ContentView
    {
        private DataTemplate CreateInvoiceScheduleDateTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    AutomationId = "InvoiceScheduleDates"
                };
                // A Binding with no path binds to the whole binding context, so the label shows
                // the item itself, converted to text.
                label.SetBinding(Label.TextProperty, new Binding());
                // If no style is found, FindStyle returns null and the label keeps its default
                // look.
                label.Style = FindStyle("GridAmountLabelStyle");

                // Thickness(0, 0, 1, 0) draws only the right edge, and the 5 units of right
                // padding keep the text off that line.
                var border = new RadBorder
                {
                    BorderThickness = new Thickness(0, 0, 1, 0),
                    Padding = new Thickness(0, 0, 5, 0),
                    BorderColor = Color.Black,
                    Content = label
                };

                return new ContentView
                {
                    Content = border
                };
            });
        }

        private Style FindStyle(string key)
        {
            object value;
            // A key found here is used even when its value is not a Style; the as-cast then yields
            // null and the application resources are never checked.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
