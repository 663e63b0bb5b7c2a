/*
 * Builds a Telerik list-view row template in code: each row shows a check box, two-way bound to
 * the item's IsChecked, beside a label showing its Name. Tapping anywhere on the row runs the
 * item's CheckChangedCommand. Styles are taken from this view's resources first, then from the
 * application's.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailContentView : ContentView
    {
        public ProductDetailContentView()
        {
            InitializeComponent();
        }

        private DataTemplate CreateCheckItemTemplate()
        {
            // The factory runs for every cell the list creates, so each row gets its own layout,
            // gesture recognizer and controls.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Margin = new Thickness(5, 0, 0, 0)
                };

                var tapGesture = new TapGestureRecognizer();
                // The path resolves against the row's binding context, so each item must expose
                // CheckChangedCommand.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "CheckChangedCommand");
                itemLayout.GestureRecognizers.Add(tapGesture);

                var checkBox = new RadCheckBox
                {
                    Style = FindStyle("CheckBoxStyle"),
                    VerticalOptions = LayoutOptions.Center
                };
                // TwoWay pushes user toggles back into the item's IsChecked.
                checkBox.SetBinding(RadCheckBox.IsCheckedProperty, "IsChecked", BindingMode.TwoWay);
                itemLayout.Children.Add(checkBox);

                var nameLabel = new Label
                {
                    Style = FindStyle("FieldLabel"),
                    FontAttributes = FontAttributes.None,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                itemLayout.Children.Add(nameLabel);

                return new ListViewTemplateCell { View = itemLayout };
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            // Reached when Resources is null or lacks the key; an absent application key throws
            // here.
            return (Style)Application.Current.Resources[key];
        }
    }
}
