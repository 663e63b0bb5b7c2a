/*
 * Builds the view for an HTML web form field. The row's Label appears in a 50-unit top row, and
 * below it a CustomWebView spanning both columns renders the row's Options as HTML on a white
 * page. Visibility follows WebFormVisibilityConverter over Display and Options, as in the other
 * web form templates. FindStaticResource supplies the converter and the label style. It searches
 * this view's own Resources first, then the application's, and returns null when neither has the
 * key.
 */
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// The factory runs once per item and returns a new tree each time.
        /// </summary>
        private DataTemplate CreateWebFormTemplate()
        {
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    Padding = new Thickness(5d)
                };
                // The converter gets Display then Options; Options is also the HTML shown below.
                container.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindStaticResource("WebFormVisibilityConverter"),
                    Bindings =
                    {
                        new Binding("Display"),
                        new Binding("Options")
                    }
                });

                var grid = new Grid();
                // Row 0 is fixed at 50 units for the caption; row 1 takes the remaining height for
                // the web view.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });

                var labelStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var label = new Label
                {
                    VerticalOptions = LayoutOptions.Start
                };
                label.SetBinding(Label.TextProperty, "Label");
                label.Style = (Style)FindStaticResource("FieldLabel");
                label.AutomationId = "WebFormHTMLLabel";
                labelStack.Children.Add(label);
                grid.Children.Add(labelStack);

                var webView = new CustomWebView();
                // Unlike the input templates, which use column 1 only, the HTML spans both
                // columns.
                Grid.SetColumnSpan(webView, 2);
                Grid.SetRow(webView, 1);
                webView.HorizontalOptions = LayoutOptions.FillAndExpand;
                webView.VerticalOptions = LayoutOptions.StartAndExpand;
                webView.SetBinding(CustomWebView.HtmlProperty, "Options");
                webView.SetValue(CustomWebView.PageBackgroundColorProperty, Color.White);
                // The web view requests 50 units of height, the same as the caption row.
                webView.HeightRequest = 50d;
                grid.Children.Add(webView);

                container.Children.Add(grid);

                return new ContentView
                {
                    Content = container
                };
            });
        }

        /// <summary>
        /// Only this view's own dictionary and the application's are searched; dictionaries on
        /// parent elements are skipped. A miss returns null, which the casts at the call sites pass
        /// on as null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var application = Application.Current;
            if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
