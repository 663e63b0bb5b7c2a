/*
 * Builds, in code, the header view shown above each product group: a two-column grid with an
 * expand/collapse glyph on the left and the group's key in bold on the right. Colours and fonts
 * are looked up by key through the local FindResource helper. That helper walks from this view up
 * its parent chain before falling back to the application resources. The returned grid reads
 * IsExpanded for the glyph and Key for the text from whatever binding context it is given.
 */
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsPhoneView : ContentView
    {
        private object LoadGroupHeaderTemplate()
        {
            // Checks the Resources of this element, then of each parent in turn, and returns the
            // first match. For example, a key defined on a hosting page wins over the same key in
            // the application resources. Only when no ancestor has the key does it use the
            // application dictionary, whose indexer throws KeyNotFoundException on a missing key.
            // With no current application it returns null.
            object FindResource(string key)
            {
                Element element = this;
                while (element != null)
                {
                    if (element is VisualElement visualElement && visualElement.Resources != null && visualElement.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                    element = element.Parent;
                }
                return Application.Current?.Resources[key];
            }

            var headerGrid = new Grid
            {
                ColumnSpacing = 4d,
                RowSpacing = 0d,
                Padding = new Thickness(5d, 0d, 0d, 0d),
                BackgroundColor = (Color)FindResource("BackgroundGrayColor")
            };
            // Column 0 is fixed at 16 units for the glyph; column 1 keeps the default star width
            // and takes the remaining space for the label.
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition());

            var iconStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(iconStack, 0);

            var expandIcon = new Label
            {
                Text = "\uF078",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = (string)(OnPlatform<string>)FindResource("IconsFont"),
                TextColor = Color.Black,
                AutomationId = "ProductListExpandCollapseIcon"
            };
            // Idioms other than phone and tablet keep the label's default font size.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                expandIcon.FontSize = 14d;
            }
            else if (Device.Idiom == TargetIdiom.Tablet)
            {
                expandIcon.FontSize = 18d;
            }

            // While IsExpanded is false the trigger swaps in the second glyph; when the trigger
            // stops matching, the Text set above returns.
            var collapsedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsExpanded"),
                Value = false
            };
            collapsedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "\uF054" });
            expandIcon.Triggers.Add(collapsedTrigger);

            iconStack.Children.Add(expandIcon);
            headerGrid.Children.Add(iconStack);

            var labelStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(labelStack, 1);

            var groupLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                TextColor = Color.Black,
                AutomationId = "ProductListExpandCollapseLabel"
            };
            groupLabel.SetBinding(Label.TextProperty, "Key");
            // Same idiom split as the icon, but tablets get 21 here instead of 18, so the text is
            // larger than the glyph.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                groupLabel.FontSize = 14d;
            }
            else if (Device.Idiom == TargetIdiom.Tablet)
            {
                groupLabel.FontSize = 21d;
            }

            labelStack.Children.Add(groupLabel);
            headerGrid.Children.Add(labelStack);

            return headerGrid;
        }
    }
}
