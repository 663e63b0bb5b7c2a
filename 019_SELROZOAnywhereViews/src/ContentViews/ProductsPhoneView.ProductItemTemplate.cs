/*
 * Builds a product card as an item view, inside a nested class that takes its resources from a
 * parentValues array rather than from a live parent chain. LoadDataTemplate puts a gray frame
 * around a two-row grid. The top star row overlays a rounded image frame, a name label and a
 * barcode indicator; the fixed bottom row carries a one-line caption. Every colour and font key is
 * resolved once through FindResource while the cell is built, so parentValues must be set before
 * LoadDataTemplate runs.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsPhoneView : Xamarin.Forms.ContentView
    {
        private sealed partial class ProductItemTemplate
        {
            /// <summary>
            /// Candidate resource holders, searched in array order; an entry may be a visual
            /// element or a resource dictionary.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var cell = new ListViewTemplateCell();

                var cardFrame = new Frame
                {
                    BorderColor = (Color)FindResource("BackgroundGrayColor"),
                    BackgroundColor = (Color)FindResource("BackgroundGrayColor"),
                    IsClippedToBounds = true,
                    Padding = new Thickness(0),
                    HasShadow = false
                };

                var cardGrid = new Grid
                {
                    ColumnSpacing = 0,
                    RowSpacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Row 0 takes all height left after row 1, which is fixed at 22 units for the
                // caption.
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                cardGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(22) });

                var imageFrame = new Frame
                {
                    Padding = new Thickness(0),
                    HasShadow = false,
                    CornerRadius = 8f,
                    BackgroundColor = (Color)FindResource("ImageBackgroundGrayColor")
                };
                Grid.SetRow(imageFrame, 0);

                var productImage = new Image
                {
                    AutomationId = "ProductImageCardView",
                    Aspect = Aspect.AspectFill
                };
                productImage.SetBinding(Image.SourceProperty, new Binding("ImageSource"));
                imageFrame.Content = productImage;
                // imageFrame, imageNameLabel and barcodeGrid have no row set, so all three share
                // row 0 and draw in the order they are added.
                cardGrid.Children.Add(imageFrame);

                var imageNameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = (Color)FindResource("PrimaryColor"),
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = 18,
                    LineBreakMode = LineBreakMode.WordWrap,
                    AutomationId = "ImageProductName"
                };
                // The name over the image is shown only while HasImageSource is true; the caption
                // below binds its own copy of ProductName.
                imageNameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasImageSource"));
                imageNameLabel.SetBinding(Label.TextProperty, new Binding("ProductName"));
                cardGrid.Children.Add(imageNameLabel);

                var barcodeGrid = new Grid
                {
                    Padding = new Thickness(0, 5, 5, 5)
                };

                var barcodeIndicator = new Image
                {
                    AutomationId = "ProductBarcodeIndicator",
                    BackgroundColor = Color.Black,
                    Source = ImageSource.FromFile("barcode_indicator"),
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start
                };
                barcodeIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasBarcode"));
                barcodeGrid.Children.Add(barcodeIndicator);
                cardGrid.Children.Add(barcodeGrid);

                var captionStack = new StackLayout
                {
                    Margin = new Thickness(0, 3, 0, 0),
                    HorizontalOptions = LayoutOptions.Start,
                    BackgroundColor = (Color)FindResource("BackgroundGrayColor"),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(captionStack, 1);

                // MaxLines 1 with tail truncation keeps long names inside the 22-unit row by
                // cutting off the end.
                var captionLabel = new Label
                {
                    MaxLines = 1,
                    TextColor = Color.FromHex("#362F2D"),
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    FontSize = 13,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    AutomationId = "ProductName"
                };
                captionLabel.SetBinding(Label.TextProperty, new Binding("ProductName"));
                captionStack.Children.Add(captionLabel);
                cardGrid.Children.Add(captionStack);

                cardFrame.Content = cardGrid;
                cell.View = cardFrame;
                return cell;
            }

            /// <summary>
            /// Returns the first match across parentValues, checking a visual element's Resources
            /// or a dictionary directly, then the application resources. It returns null when
            /// nothing matches. Because callers cast the result to Color, a key that does not
            /// resolve makes that unboxing cast throw.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var elementValue))
                        return elementValue;
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var dictionaryValue))
                        return dictionaryValue;
                }

                var appResources = Application.Current?.Resources;
                return appResources != null && appResources.TryGetValue(key, out var appValue) ? appValue : null;
            }
        }
    }
}
