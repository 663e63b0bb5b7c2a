/*
 * Builds the popup used on the close day session page to add a user: a header with a centered
 * title and a close button, then a scrolling body with first and last name entries and an Add
 * button. Every binding except the title takes ShiftModeView as its source and goes through its
 * BindingContext, so the popup reads and writes FirstName and LastName and runs ClosePopupCommand
 * and AddUserCommand on that view's view model, not on the popup's own binding context. Heights
 * are picked per platform by PlatformHeight, and the button style is found by LookupResource in
 * the page or application resources.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using StyleEntry = SELROZO.Anywhere.Views.StyleControls.Entry;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class CloseDaySession : BaseContentPage<CloseDaySessionViewModel>
    {
        /// <summary>
        /// Shared by both name entries so their watermarks use the same gray.
        /// </summary>
        private static readonly Color WatermarkColor = Color.FromRgb(0x7F, 0x87, 0x8C);

        private DataTemplate CreateAddUserPopupTemplate()
        {
            // Each call of the factory builds a fresh tree of controls.
            return new DataTemplate(() =>
            {
                // The 2:8:2 columns keep the title centered: the left column stays empty and
                // balances the close button on the right.
                var header = new Grid
                {
                    BackgroundColor = Color.Transparent,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) }
                    }
                };

                var titleLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    FontFamily = "RobotoBold",
                    AutomationId = "AddUserPopUpHeaderLabel"
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                Grid.SetColumn(titleLabel, 1);
                header.Children.Add(titleLabel);

                var closeButton = new RadButton
                {
                    Text = "\uF00D",
                    TextColor = Color.Black,
                    FontSize = 18d,
                    BackgroundColor = Color.Transparent,
                    FontFamily = "FontAwesomeSolid",
                    AutomationId = "AddUserPopUpCloseIcon"
                };
                closeButton.SetValue(RadButton.VerticalContentAlignmentProperty, TextAlignment.Center);
                // The close button runs ClosePopupCommand from ShiftModeView's binding context.
                closeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.ClosePopupCommand", source: ShiftModeView));
                Grid.SetColumn(closeButton, 2);
                header.Children.Add(closeButton);

                var body = new StackLayout
                {
                    Padding = new Thickness(10d, 0d, 10d, 10d)
                };

                var firstNameEntry = new StyleEntry
                {
                    AutomationId = "AddUserPopUpFirstName",
                    HeightRequest = PlatformHeight(80d, 70d)
                };
                firstNameEntry.SetValue(StyleEntry.WatermarkTextProperty, "First Name");
                firstNameEntry.SetValue(StyleEntry.WatermarkTextColorProperty, WatermarkColor);
                // TwoWay sends each edit back into FirstName on ShiftModeView's binding context
                // and shows changes made there.
                firstNameEntry.SetBinding(StyleEntry.TextProperty, new Binding("BindingContext.FirstName", BindingMode.TwoWay, source: ShiftModeView));
                body.Children.Add(firstNameEntry);

                var lastNameEntry = new StyleEntry
                {
                    AutomationId = "AddUserPopUpSecondName",
                    HeightRequest = PlatformHeight(80d, 70d)
                };
                lastNameEntry.SetValue(StyleEntry.WatermarkTextProperty, "Last Name");
                lastNameEntry.SetValue(StyleEntry.WatermarkTextColorProperty, WatermarkColor);
                lastNameEntry.SetBinding(StyleEntry.TextProperty, new Binding("BindingContext.LastName", BindingMode.TwoWay, source: ShiftModeView));
                body.Children.Add(lastNameEntry);

                // PlatformHeight(60d) gives 60 on Android, while iOS gets the default -1, the
                // HeightRequest value that means no request, so the button takes its natural
                // height.
                var addButton = new RadButton
                {
                    Text = "Add",
                    CornerRadius = 20,
                    HeightRequest = PlatformHeight(60d),
                    Style = (Style)LookupResource("FlatButtonGreenStyle"),
                    AutomationId = "AddUserPopUpAddButton"
                };
                addButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.AddUserCommand", source: ShiftModeView));
                body.Children.Add(addButton);

                var root = new StackLayout
                {
                    Padding = new Thickness(0d, 5d),
                    Spacing = 5d,
                    BackgroundColor = Color.Transparent
                };
                root.Children.Add(header);
                // Only the body scrolls; the header is outside the ScrollView and stays in place.
                root.Children.Add(new ScrollView { Content = body });
                return root;
            });
        }

        /// <summary>
        /// Android comes first and iOS second, e.g. PlatformHeight(80d, 70d) gives 80 on Android
        /// and 70 on iOS; any other platform gets -1, which leaves the height unrequested.
        /// </summary>
        private static double PlatformHeight(double android, double iOS = -1d)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return android;
                case Device.iOS:
                    return iOS;
                default:
                    return -1d;
            }
        }

        /// <summary>
        /// The page resources win over the application resources; a key found in neither returns
        /// null instead of throwing, so the (Style) cast yields a null style.
        /// </summary>
        private object LookupResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
