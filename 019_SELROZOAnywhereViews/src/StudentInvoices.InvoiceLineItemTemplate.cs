/*
 * Builds, in code, the row view for one invoice line item on the student invoices page. The row is
 * a single-row grid with five columns: an empty fixed-width first column, then fee name,
 * description and price in columns 1 to 3. The fifth column takes 2* on tablets and zero width on
 * phones. Styles and the paid-state converter come from FindResource, which checks page resources
 * before application resources.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    /// <summary>
    /// Subclass of <see cref="BaseContentPage{TViewModel}"/> that serves as a base content page for <see cref="StudentInvoicesViewModel"/>.
    /// </summary>
    public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
    {
        /// <summary>
        /// Creates the template that shows a single invoice line item.
        /// </summary>
        private DataTemplate CreateInvoiceLineItemTemplate()
        {
            return new DataTemplate(CreateInvoiceLineItemView);
        }

        /// <summary>
        /// Creates a new grid per call. No RowDefinitions are added and no child sets Grid.Row, so
        /// every child sits in row 0.
        /// </summary>
        private object CreateInvoiceLineItemView()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0d),
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // 45 wide on tablets and 35 on phones. No child is placed here, so it only indents the
            // labels.
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new OnIdiom<GridLength> { Tablet = new GridLength(45d), Phone = new GridLength(35d) }
            });
            // The star columns split the remaining width. On a phone the ratio is 2:4:3 with the
            // last column at 0, so name, description and price get 2/9, 4/9 and 3/9. On a tablet
            // the ratio is 2:3:3:2.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2d, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new OnIdiom<GridLength> { Tablet = new GridLength(3d, GridUnitType.Star), Phone = new GridLength(4d, GridUnitType.Star) }
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new OnIdiom<GridLength> { Tablet = new GridLength(3d, GridUnitType.Star), Phone = new GridLength(3d, GridUnitType.Star) }
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new OnIdiom<GridLength> { Tablet = new GridLength(2d, GridUnitType.Star), Phone = new GridLength(0d) }
            });

            // One unit high and transparent. Spanning columns 0 to 3 in row 0, it shares that row
            // with the labels and does not sit above them.
            var separator = new StackLayout
            {
                Spacing = 0d,
                HeightRequest = 1d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(1d),
                BackgroundColor = Color.Transparent
            };
            Grid.SetColumnSpan(separator, 4);
            grid.Children.Add(separator);

            var feeNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                LineBreakMode = LineBreakMode.WordWrap,
                AutomationId = "FeeNameValue"
            };
            feeNameLabel.SetBinding(Label.TextProperty, "InvoiceFeeName");
            feeNameLabel.Style = FindResource<Style>("LineItemLabelStyle");
            feeNameLabel.FontSize = new OnIdiom<double> { Phone = 14d, Tablet = 18d };
            Grid.SetColumn(feeNameLabel, 1);
            grid.Children.Add(feeNameLabel);

            var feeDescriptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                LineBreakMode = LineBreakMode.WordWrap,
                AutomationId = "FeeDescriptionValue"
            };
            feeDescriptionLabel.SetBinding(Label.TextProperty, "InvoiceFeeDesc");
            feeDescriptionLabel.Style = FindResource<Style>("LineItemLabelStyle");
            feeDescriptionLabel.FontSize = new OnIdiom<double> { Phone = 14d, Tablet = 18d };
            Grid.SetColumn(feeDescriptionLabel, 2);
            grid.Children.Add(feeDescriptionLabel);

            var feeAmountLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                LineBreakMode = LineBreakMode.WordWrap,
                AutomationId = "FeeAmountValue"
            };
            feeAmountLabel.SetBinding(Label.TextProperty, "LineItemPrice");
            feeAmountLabel.FontSize = new OnIdiom<double> { Phone = 14d, Tablet = 18d };
            // The amount label takes its Style from LineItemPaid through BooleanValueConverter,
            // and no static style is set on it. If the converter key is missing, FindResource
            // returns null and the binding has no converter.
            feeAmountLabel.SetBinding(VisualElement.StyleProperty,
                new Binding("LineItemPaid", converter: FindResource<IValueConverter>("BooleanValueConverter")));
            Grid.SetColumn(feeAmountLabel, 3);
            grid.Children.Add(feeAmountLabel);

            return grid;
        }

        /// <summary>
        /// Searches page Resources first, then application Resources. A missing key, or a value
        /// that is not a T, gives null.
        /// </summary>
        private T FindResource<T>(string key) where T : class
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as T;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as T;
            }

            return null;
        }
    }
}
