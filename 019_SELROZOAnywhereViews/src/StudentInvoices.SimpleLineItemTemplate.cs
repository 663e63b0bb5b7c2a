/*
 * The StudentInvoices page sets itself up from its XAML and builds, in code, a list-cell template
 * for one invoice line item with name, description and price columns. Each cell's labels bind by
 * property name to the item that the cell displays. Label styles and the paid-state converter are
 * looked up by key, first in the page's resources and then in the application's.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Common.Pagers;
using Telerik.XamarinForms.Primitives;
using SELROZO.Anywhere.Service;
using static SELROZO.Anywhere.Common.Constants;
using static SELROZO.Anywhere.Common.Util.Localization;
using Xamarin.Essentials;
using static SELROZO.Anywhere.Resources.Strings.StringResources;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
    {
        public StudentInvoices()
        {          

            // Loads the page's XAML, including any page-level resources that FindResource searches
            // later.
            InitializeComponent();
        }

        void recurrenceEditArea_collapseOrExpandArea(object sender, EventArgs e)
        {
        }

        // Template for one invoice line item: fee name, description and price.
        DataTemplate CreateLineItemTemplate()
        {
            // The lambda runs once for each cell created, so every row gets its own grid and
            // labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // The two star columns share equally whatever width is left after the Auto price
                // column is sized to its text.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = FindResource("LineItemLabelStyle") as Style,
                    VerticalOptions = LayoutOptions.Start,
                    AutomationId = "InvoiceNameColumnValue"
                };
                nameLabel.SetBinding(Label.TextProperty, "InvoiceFeeName");
                // No column is set, so the name label sits in column 0.
                grid.Children.Add(nameLabel);

                var descriptionLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = FindResource("LineItemLabelStyle") as Style,
                    AutomationId = "InvoiceDescriptionColumnValue"
                };
                descriptionLabel.SetBinding(Label.TextProperty, "InvoiceFeeDesc");
                Grid.SetColumn(descriptionLabel, 1);
                grid.Children.Add(descriptionLabel);

                var amountLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.End,
                    AutomationId = "InvoiceAmountColumnValue"
                };
                amountLabel.SetBinding(Label.TextProperty, "LineItemPrice");
                Grid.SetColumn(amountLabel, 2);
                // The amount label's Style follows the item's LineItemPaid flag, which the
                // BooleanValueConverter turns into a Style, so paid and unpaid prices can look
                // different.
                amountLabel.SetBinding(VisualElement.StyleProperty,
                    new Binding("LineItemPaid", converter: FindResource("BooleanValueConverter") as IValueConverter));
                grid.Children.Add(amountLabel);

                // Thickness runs left, top, right, bottom, so only a 1-unit bottom line is drawn,
                // separating the rows.
                var border = new RadBorder
                {
                    BorderThickness = new Thickness(0, 0, 0, 1),
                    VerticalOptions = LayoutOptions.Start,
                    BorderColor = Color.Gray,
                    Padding = new Thickness(5),
                    Content = grid
                };

                return new ViewCell { View = border };
            });
        }

        object FindResource(string key)
        {
            // Page resources are checked first, so a page entry wins over an application entry
            // with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // A missing key gives null, so the "as" casts above leave that style or converter
            // unset.
            return null;
        }
    }
}
