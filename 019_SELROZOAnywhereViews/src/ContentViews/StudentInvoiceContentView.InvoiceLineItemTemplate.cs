/*
 * Builds the row template for an invoice's line items in a Telerik list view, showing fee name,
 * description and price side by side. For each cell, the factory creates a fresh grid of three
 * labels bound to that row's data and wraps it in a border drawn only along the bottom. Converters
 * and styles come from FindResource.
 */
using SELROZO.Anywhere.Core;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class StudentInvoiceContentView : ContentView
    {
        private DataTemplate CreateInvoiceLineItemTemplate()
        {
            // This lambda runs once per cell created, so no control is shared between rows.
            return new DataTemplate(() =>
            {
                // Star widths split the space left after padding and spacing 3:5:2; a 410-wide row
                // leaves 360, giving columns of 108, 180 and 72.
                var grid = new Grid
                {
                    ColumnSpacing = 20d,
                    RowSpacing = 0d,
                    Padding = new Thickness(5d, 0d, 5d, 0d),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) }
                    }
                };
                // A missing converter resource makes FindResource return null, and casting null
                // gives a null converter rather than an exception.
                grid.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("ItemIndex", converter: (IValueConverter)FindResource("AlternatingRowColorConverter")));

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = (Style)FindResource("LineItemLabelStyle"),
                    AutomationId = "InvoiceNameColumnValue"
                };
                nameLabel.SetBinding(Label.TextProperty, "InvoiceFeeName");
                Grid.SetColumn(nameLabel, 0);
                grid.Children.Add(nameLabel);

                var descriptionLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = (Style)FindResource("LineItemLabelStyle"),
                    AutomationId = "InvoiceDescriptionColumnValue"
                };
                descriptionLabel.SetBinding(Label.TextProperty, "InvoiceFeeDesc");
                Grid.SetColumn(descriptionLabel, 1);
                grid.Children.Add(descriptionLabel);

                var amountLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.End,
                    AutomationId = "InvoiceAmountColumnValue"
                };
                amountLabel.SetBinding(Label.TextProperty, "LineItemPrice");
                // Unlike the other labels, the amount has no fixed style; it is chosen per row
                // from LineItemPaid.
                amountLabel.SetBinding(VisualElement.StyleProperty,
                    new Binding("LineItemPaid", converter: (IValueConverter)FindResource("BooleanValueConverter")));
                Grid.SetColumn(amountLabel, 2);
                grid.Children.Add(amountLabel);

                // Only the bottom edge has thickness, so each row gets one black rule beneath it.
                var border = new RadBorder
                {
                    BorderThickness = new Thickness(0d, 0d, 0d, 1d),
                    BorderColor = Color.Black,
                    Content = grid
                };

                return new ListViewTemplateCell { View = border };
            });
        }

        /// <summary>
        /// The view's resources win over the application's for the same key; the result is null
        /// when neither holds it or no application exists.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
