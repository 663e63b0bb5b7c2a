/*
 * A static factory that builds a list cell for one product: a framed two-column grid with a
 * 100-unit image on the left and the product name and description on the right. The image column
 * puts the image, an empty white grid and a barcode indicator in one shared cell, so later
 * children draw over earlier ones. Three helpers pick values when the cell is created: the frame
 * border colour by platform, label font sizes by device idiom, and the font family from
 * application resources only.
 */
using FFImageLoading.Forms;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : Xamarin.Forms.ContentView
    {
        static object CreateProductItemCell()
        {
            var frame = new Frame
            {
                Padding = new Thickness(1d),
                BorderColor = GetFrameBorderColor()
            };

            var rootGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d
            };
            // The Auto column takes the image's 100-unit width, and the Star column gives the text
            // the rest of the row.
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var imageGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d
            };
            // None of imageGrid's children set a row or column, so all of them share one cell and
            // overlap in the order they are added.
            Grid.SetColumn(imageGrid, 0);

            var productImage = new CachedImage
            {
                HeightRequest = 100d,
                WidthRequest = 100d,
                Aspect = Aspect.AspectFill
            };
            // Binds to the item's ImageSource. AspectFill fills the whole 100 by 100 area and may
            // crop the image to do so.
            productImage.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource"));
            imageGrid.Children.Add(productImage);

            var footerGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.White,
                Opacity = 1d
            };
            imageGrid.Children.Add(footerGrid);

            // Left and top padding of 5 keeps the indicator 5 units inside the image's top-left
            // corner.
            var barcodeGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                Padding = new Thickness(5d, 5d, 0d, 0d)
            };
            barcodeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var barcodeIndicator = new Image
            {
                Source = ImageSource.FromFile("barcode_indicator"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            // The indicator shows only while the item's HasBarcode is true.
            barcodeIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasBarcode"));
            barcodeGrid.Children.Add(barcodeIndicator);
            imageGrid.Children.Add(barcodeGrid);

            rootGrid.Children.Add(imageGrid);

            var textStack = new StackLayout
            {
                Padding = new Thickness(5d, 0d, 0d, 5d),
                HorizontalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(textStack, 1);

            // The name is limited to two wrapped lines. Its size is 14 on phones and 20 on
            // tablets, and other idioms fall back to the default Label size.
            var nameLabel = new Label
            {
                MaxLines = 2,
                TextColor = Color.FromRgb(54, 47, 45),
                FontAttributes = FontAttributes.Bold,
                FontFamily = GetResourceString("MediumFont"),
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = GetIdiomFontSize(14d, 20d),
                LineBreakMode = LineBreakMode.WordWrap
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("ProductName"));
            textStack.Children.Add(nameLabel);

            var descriptionLabel = new Label
            {
                MaxLines = 2,
                TextColor = Color.FromRgb(54, 47, 45),
                FontAttributes = FontAttributes.Italic,
                FontSize = GetIdiomFontSize(12d, 16d),
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalTextAlignment = TextAlignment.Start,
                AutomationId = "ProductDescription"
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("ProductDesc"));
            textStack.Children.Add(descriptionLabel);

            rootGrid.Children.Add(textStack);

            frame.Content = rootGrid;

            return new ListViewTemplateCell
            {
                View = frame
            };
        }

        /// <summary>
        /// iOS gets White, Android gets Gray, and any other platform gets Color.Default.
        /// </summary>
        static Color GetFrameBorderColor()
        {
            if (Device.RuntimePlatform == Device.iOS)
                return Color.White;
            if (Device.RuntimePlatform == Device.Android)
                return Color.Gray;
            return Color.Default;
        }

        /// <summary>
        /// Example: GetIdiomFontSize(12, 16) gives 12 on a phone and 16 on a tablet. On any other
        /// idiom it ignores both arguments and returns the named Default size for Label.
        /// </summary>
        static double GetIdiomFontSize(double phone, double tablet)
        {
            if (Device.Idiom == TargetIdiom.Phone)
                return phone;
            if (Device.Idiom == TargetIdiom.Tablet)
                return tablet;
            return Device.GetNamedSize(NamedSize.Default, typeof(Label));
        }

        /// <summary>
        /// Only application resources are read. With no application or no key the result is null,
        /// so FontFamily is set to null. A stored value that is not a string makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static string GetResourceString(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
                return (string)value;
            return null;
        }
    }
}
