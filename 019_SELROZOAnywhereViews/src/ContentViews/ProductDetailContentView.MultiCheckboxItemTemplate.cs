/*
 * Builds the cell template for each entry in the multi-select list: a horizontal row holding a
 * two-way bound checkbox and a name label. The row's background color comes from the item. A tap
 * anywhere on the row invokes the item's CheckChangedCommand, in addition to the checkbox's own
 * IsChecked binding.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : global::Xamarin.Forms.ContentView
    {
        private global::Xamarin.Forms.DataTemplate CreateMultiCheckboxItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // Phones get 5 units of horizontal and 2 of vertical padding, tablets 5 and 4, and
                // any other idiom gets no padding.
                var layout = new StackLayout
                {
                    Padding = Device.Idiom == TargetIdiom.Phone
                        ? new Thickness(5, 2)
                        : Device.Idiom == TargetIdiom.Tablet
                            ? new Thickness(5, 4)
                            : default(Thickness),
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Spacing = 5
                };
                layout.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ItemBackgroundColor"));

                var tapGesture = new TapGestureRecognizer();
                // No CommandParameter is set, so the command works from its own item context and
                // receives a null parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("CheckChangedCommand"));
                layout.GestureRecognizers.Add(tapGesture);

                var checkBox = new RadCheckBox
                {
                    VerticalOptions = LayoutOptions.Center
                };
                // A dynamic resource resolves once the cell joins the visual tree and follows
                // later changes to CheckBoxStyle; an absent key leaves the style unset instead of
                // throwing.
                checkBox.SetDynamicResource(VisualElement.StyleProperty, "CheckBoxStyle");
                checkBox.SetBinding(RadCheckBox.IsCheckedProperty, new Binding("IsChecked", BindingMode.TwoWay));
                layout.Children.Add(checkBox);

                var nameLabel = new Label
                {
                    FontAttributes = FontAttributes.None,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                nameLabel.SetDynamicResource(VisualElement.StyleProperty, "FieldLabel");
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                layout.Children.Add(nameLabel);

                // The row is wrapped in a ListViewTemplateCell, the cell type this RadListView
                // item template returns.
                return new ListViewTemplateCell
                {
                    View = layout
                };
            });
        }
    }
}
