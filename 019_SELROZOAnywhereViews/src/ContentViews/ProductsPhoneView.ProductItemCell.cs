/*
 * Creates the product list's item cell entirely in code, with no resource lookups, so values that
 * differ by platform go through OnPlatformValue. The card is a frame around a two-column grid. The
 * left column stacks the product image, a white overlay grid and a barcode indicator in one cell,
 * and the right column holds the name and description labels. Each cell binds to one item through
 * ImageSource, HasBarcode, ProductName and ProductDesc.
 */
namespace SELROZO.Anywhere.Views.ContentViews
{
    using FFImageLoading.Forms;
    using Telerik.XamarinForms.DataControls.ListView;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ProductsPhoneView : ContentView
    {
        // Item template of the product list: a card with the product image and its texts.
        private static ListViewTemplateCell CreateProductItemCell()
        {
            var productImage = new CachedImage
            {
                HeightRequest = 85d,
                WidthRequest = 85d,
                Aspect = Aspect.AspectFill,
                AutomationId = "ProductImageListView"
            };
            productImage.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource"));

            // Has no children; with VerticalOptions End it sits at the bottom of the image cell,
            // and being added after the image it draws above it.
            var imageOverlayGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.White,
                Opacity = 1d
            };

            var barcodeIndicator = new Image
            {
                Source = ImageSource.FromFile("barcode_indicator"),
                BackgroundColor = Color.Black,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            // The indicator shows only while the item's HasBarcode is true.
            barcodeIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasBarcode"));

            var barcodeGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                Padding = new Thickness(5d, 5d, 0d, 0d),
                HorizontalOptions = LayoutOptions.End
            };
            barcodeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            barcodeGrid.Children.Add(barcodeIndicator);

            var imageGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d
            };
            Grid.SetColumn(imageGrid, 0);
            imageGrid.Children.Add(productImage);
            imageGrid.Children.Add(imageOverlayGrid);
            // Children placed in the same grid cell draw in insertion order, so the barcode grid
            // ends up on top of both the image and the overlay.
            imageGrid.Children.Add(barcodeGrid);

            // FontSize resolves to 18 on Android, 21 on iOS and the Label default elsewhere;
            // MaxLines 2 with word wrap caps long names at two lines.
            var nameLabel = new Label
            {
                MaxLines = 2,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = OnPlatformValue(18d, 21d, (double)Label.FontSizeProperty.DefaultValue),
                LineBreakMode = LineBreakMode.WordWrap,
                AutomationId = "ProductListView"
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("ProductName"));

            var descriptionLabel = new Label
            {
                MaxLines = 2,
                TextColor = Color.FromRgb(123, 123, 123),
                FontAttributes = FontAttributes.Italic,
                FontSize = 14d,
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalTextAlignment = TextAlignment.Start,
                AutomationId = "ProductDescription"
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("ProductDesc"));

            // Padding is (10,8,10,0) on Android, a uniform 10 on iOS and zero elsewhere. The
            // spacing between the two labels is 0 on Android, 5 on iOS and the StackLayout default
            // otherwise.
            var textStack = new StackLayout
            {
                Padding = OnPlatformValue(new Thickness(10d, 8d, 10d, 0d), new Thickness(10d), default(Thickness)),
                Spacing = OnPlatformValue(0d, 5d, (double)StackLayout.SpacingProperty.DefaultValue),
                HorizontalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(textStack, 1);
            textStack.Children.Add(nameLabel);
            textStack.Children.Add(descriptionLabel);

            var cardGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d
            };
            // The Auto first column sizes to the 85×85 image, leaving the star column the rest of
            // the width for the text.
            cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            cardGrid.Children.Add(imageGrid);
            cardGrid.Children.Add(textStack);

            var cardFrame = new Frame
            {
                Padding = new Thickness(1d),
                BorderColor = Color.Transparent,
                HasShadow = false,
                Margin = new Thickness(1d),
                CornerRadius = 8f,
                Content = cardGrid
            };

            return new ListViewTemplateCell
            {
                View = cardFrame
            };
        }

        /// <summary>
        /// Chooses one of three values by Device.RuntimePlatform; any platform string other than
        /// Android or iOS gets otherPlatforms.
        /// </summary>
        private static T OnPlatformValue<T>(T android, T iOS, T otherPlatforms)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return android;
                case Device.iOS:
                    return iOS;
                default:
                    return otherPlatforms;
            }
        }
    }
}
