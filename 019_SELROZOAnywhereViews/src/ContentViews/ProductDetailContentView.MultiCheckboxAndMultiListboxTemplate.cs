/*
 * Builds the DataTemplate for multi-select fields. A label with a required asterisk sits beside a
 * RadListView that shows MultiCheckboxItems as a grid of checkbox cells, with a gray line
 * underneath. The field is hidden or shown through WebFormVisibilityConverter from Display and
 * Options. GetStaticResource resolves styles, colors and the converter, looking first in this
 * view's own Resources and then in the application's. Cells come from
 * CreateMultiCheckboxItemTemplate. The column count follows the idiom until a data trigger
 * watching the device orientation switches it to three in landscape.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using SelectionMode = Telerik.XamarinForms.DataControls.ListView.SelectionMode;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// This view's own dictionary wins over the application's. A key absent from both reaches
        /// the application indexer, which throws rather than returning null.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private DataTemplate CreateMultiCheckboxAndMultiListboxTemplate()
        {
            // The factory runs each time the template is instantiated, so every field gets its own
            // labels, list and bindings.
            return new DataTemplate(() =>
            {
                var fieldLabel = new Label
                {
                    Style = (Style)GetStaticResource("FieldLabel"),
                    AutomationId = "WebFormMultiCheckBoxAndMultiListBoxLabel"
                };
                fieldLabel.SetBinding(Label.TextProperty, "Label");

                var requiredIcon = new Label
                {
                    AutomationId = "WebFormMultiCheckBoxAndMultiListBoxRequiredIcon",
                    Text = "*",
                    TextColor = Color.Red,
                    Style = (Style)GetStaticResource("FieldLabel")
                };
                requiredIcon.SetBinding(VisualElement.IsVisibleProperty, "IsRequired");

                // VerticalOptions End keeps the label at the bottom of row 0, which grows with the
                // list because that row is Auto.
                var labelLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.End
                };
                labelLayout.Children.Add(fieldLabel);
                labelLayout.Children.Add(requiredIcon);

                // SelectionMode None and transparent, borderless item styles leave checking to
                // each cell's checkbox and tap gesture. OnIdiom converts implicitly to 2 columns
                // on phones and 3 on tablets, and each cell is 50 units long.
                var listView = new RadListView
                {
                    BackgroundColor = Color.White,
                    SelectionMode = SelectionMode.None,
                    AutomationId = "WebFormMultiCheckboxAndMultiListbox",
                    ItemTemplate = CreateMultiCheckboxItemTemplate(),
                    SelectedItemStyle = new ListViewItemStyle
                    {
                        BackgroundColor = Color.Transparent,
                        BorderWidth = 0d
                    },
                    ItemStyle = new ListViewItemStyle
                    {
                        BackgroundColor = Color.Transparent,
                        BorderWidth = 0d
                    },
                    LayoutDefinition = new ListViewGridLayout
                    {
                        SpanCount = new OnIdiom<int> { Phone = 2, Tablet = 3 },
                        ItemLength = 50d
                    }
                };
                Grid.SetColumn(listView, 1);
                listView.SetBinding(RadListView.ItemsSourceProperty, "MultiCheckboxItems");

                // The binding reads CurrentDeviceOrientation from the BindingContext of
                // ProductDetailContextView, not from the field's own data, so orientation comes
                // from outside the item.
                var landscapeTrigger = new DataTrigger(typeof(RadListView))
                {
                    Binding = new Binding("BindingContext.CurrentDeviceOrientation", source: ProductDetailContextView),
                    Value = "Landscape"
                };
                // While the value equals "Landscape", this separate ListViewGridLayout with
                // SpanCount 3 replaces the idiom-based one. When the value changes, the trigger
                // restores the layout set above, so a phone goes from 2 columns to 3 and back on
                // rotation.
                landscapeTrigger.Setters.Add(new Setter
                {
                    Property = RadListView.LayoutDefinitionProperty,
                    Value = new ListViewGridLayout { SpanCount = 3 }
                });
                listView.Triggers.Add(landscapeTrigger);

                var separatorLine = new BoxView
                {
                    AutomationId = "MultiCheckboxMultiListboxNumericEntryGrayColorLine",
                    HeightRequest = 1d,
                    Color = (Color)GetStaticResource("LightGrayColor"),
                    HorizontalOptions = LayoutOptions.Fill
                };
                Grid.SetRow(separatorLine, 1);
                Grid.SetColumn(separatorLine, 1);

                // Row 0 is Auto here rather than a fixed 50, because the list's height depends on
                // how many rows of cells it shows; row 1 holds the one-unit underline.
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = new GridLength(1) }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) }
                    }
                };
                grid.Children.Add(labelLayout);
                grid.Children.Add(listView);
                grid.Children.Add(separatorLine);

                var layout = new StackLayout
                {
                    Padding = new Thickness(5d)
                };
                // As in the other field templates, visibility is the converter's result for
                // Display and Options, passed in that order.
                layout.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
                {
                    Converter = (IMultiValueConverter)GetStaticResource("WebFormVisibilityConverter"),
                    Bindings =
                    {
                        new Binding("Display"),
                        new Binding("Options")
                    }
                });
                layout.Children.Add(grid);

                return new ContentView
                {
                    Content = layout
                };
            });
        }
    }
}
