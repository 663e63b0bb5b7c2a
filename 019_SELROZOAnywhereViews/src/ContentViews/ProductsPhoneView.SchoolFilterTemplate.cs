/*
 * Builds the row for one applied school filter: a light-blue grid with the filter name on the left
 * and a remove glyph on the right. Tapping the glyph runs the item's RemoveCommand. Colours and
 * the icon font come straight from Application.Current.Resources, so those keys must exist there.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsPhoneView : ContentView
    {
        private View LoadDataTemplate()
        {

            // "*" and "Auto" convert to a star column for the name and a column sized to the
            // glyph; Thickness(10, 5) means 10 left and right and 5 top and bottom.
            var schoolFilterGrid = new Grid
            {
                Padding = new Thickness(10, 5),
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")}
                },
                BackgroundColor = Color.FromHex("#e5edf5")
            };

            var schoolNameLabel = new Label
            {
                AutomationId = "PhoneFilterListSchoolName"
            };
            schoolNameLabel.SetBinding(Label.TextProperty, "FilterName");
            schoolNameLabel.TextColor = (Color)Application.Current.Resources["PrimaryBlueColor"];
            schoolNameLabel.VerticalOptions = LayoutOptions.CenterAndExpand;

            schoolFilterGrid.Children.Add(schoolNameLabel, 0, 0);

            var removeTapGesture = new TapGestureRecognizer();
            // The command is bound, not assigned, so a tap invokes whatever RemoveCommand the
            // row's binding context exposes.
            removeTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "RemoveCommand");

            schoolFilterGrid.Children.Add(new Label
            {
                AutomationId = "PhoneSchoolFilterListRemoveButtonIcon",
                Text = "\uF00D",
                FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["IconsFont"],
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
                TextColor = (Color)Application.Current.Resources["PrimaryBlueColor"],
                FontSize = 16,
                GestureRecognizers =
                {
                    removeTapGesture
                }
            }, 1, 0);

            return new ContentView
            {
                Padding = 0,
                Margin = 0,
                Content = schoolFilterGrid
            };
        }
    }
}
