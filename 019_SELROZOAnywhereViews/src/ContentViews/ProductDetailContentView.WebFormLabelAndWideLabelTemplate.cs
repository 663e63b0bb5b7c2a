/*
 * Builds the view for a read-only web form field that shows a caption and a text value side by
 * side. In a single 50-unit row, the row's Label fills the left 4/10 and its Options fills the
 * right 6/10 as plain text. Visibility follows WebFormVisibilityConverter over Display and
 * Options. FindTemplateResource resolves keys by walking from this view up through its parents and
 * then the application, returning null on a miss.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// The factory runs once per item and builds a fresh tree each time.
        /// </summary>
        private DataTemplate CreateWebFormLabelAndWideLabelTemplate()
        {
            return new DataTemplate(() =>
            {
                var visibilityBinding = new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindTemplateResource("WebFormVisibilityConverter")
                };
                visibilityBinding.Bindings.Add(new Binding("Display"));
                visibilityBinding.Bindings.Add(new Binding("Options"));

                var container = new StackLayout
                {
                    Padding = new Thickness(5)
                };
                // The converter gets Display then Options; Options is also the text shown on the
                // right.
                container.SetBinding(VisualElement.IsVisibleProperty, visibilityBinding);

                var grid = new Grid();
                // There is one fixed 50-unit row, so caption and value share the same height.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });

                var labelStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var fieldLabel = new Label
                {
                    Style = (Style)FindTemplateResource("FieldLabel"),
                    AutomationId = "WebFormLabelAndWideLabel"
                };
                fieldLabel.SetBinding(Label.TextProperty, new Binding("Label"));
                labelStack.Children.Add(fieldLabel);
                grid.Children.Add(labelStack);

                // Uses the same FieldLabel style as the caption, but FontAttributes None is a
                // local value and overrides any bold the style sets.
                var optionsLabel = new Label
                {
                    Style = (Style)FindTemplateResource("FieldLabel"),
                    FontAttributes = FontAttributes.None,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    AutomationId = "WebFormLabelAndWideLabelText"
                };
                // Shows Options as plain text in column 1.
                optionsLabel.SetBinding(Label.TextProperty, new Binding("Options"));
                Grid.SetColumn(optionsLabel, 1);
                grid.Children.Add(optionsLabel);

                container.Children.Add(grid);

                return new ContentView
                {
                    Content = container
                };
            });
        }

        /// <summary>
        /// Checks each VisualElement from this view up through Parent, so the nearest definition
        /// wins; the application dictionary is checked last. For example, a key defined on both
        /// this view and its page resolves to this view's value. The walk happens when the template
        /// factory runs, so it sees only the parents attached at that moment.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }
    }
}
