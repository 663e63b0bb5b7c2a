/*
 * Builds, in code, the admin sign-in popup for the close-day page. It has a header row with a
 * bound title and a close icon, then username and password entries and a Validate button. The
 * title binds to the returned view's inherited binding context. The close command, both entries
 * and the Validate command bind through ShiftModeView's BindingContext instead. FindResource
 * supplies the optional converter and button style.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using StyleEntry = SELROZO.Anywhere.Views.StyleControls.Entry;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class CloseDaySession : BaseContentPage<CloseDaySessionViewModel>
    {
        /// <summary>
        /// Page resources win over application resources with the same key. When neither holds the
        /// key the result is null, and the callers' reference casts then pass null on instead of
        /// throwing.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }

        private View CreateAdminAuthenticationView()
        {
            var root = new StackLayout
            {
                Padding = new Thickness(0, 10, 0, 0),
                Spacing = 10,
                BackgroundColor = Color.Transparent
            };

            // Star columns split the width 1:10:1. On a 360-unit-wide header the title column gets
            // 300 and each side column 30. The empty left column balances the close button so the
            // title stays centred.
            var header = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("1*,10*,1*"),
                BackgroundColor = Color.Transparent,
                HeightRequest = 75
            };

            var title = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontFamily = "RobotoBold",
                AutomationId = "AdminAuthenticationPopUpTitle"
            };
            // No source is given, so this path resolves against whatever binding context the
            // returned view inherits, unlike every other binding here.
            title.SetBinding(Label.TextProperty, new Binding("Title"));
            Grid.SetColumn(title, 1);
            header.Children.Add(title);

            var closeButton = new RadButton
            {
                Text = "\uF00D",
                TextColor = Color.Black,
                FontSize = 21,
                BackgroundColor = Color.Transparent,
                FontFamily = "FontAwesomeSolid",
                AutomationId = "AdminAuthenticationPopUpCloseIcon"
            };
            Grid.SetColumn(closeButton, 2);
            // With ShiftModeView as the source, the path reaches into ShiftModeView's
            // BindingContext rather than this view's own context.
            closeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.ClosePopupCommand", source: ShiftModeView));
            closeButton.SetValue(RadButton.VerticalContentAlignmentProperty, TextAlignment.Center);
            header.Children.Add(closeButton);

            root.Children.Add(header);

            var form = new StackLayout
            {
                Padding = new Thickness(5, 0, 5, 10)
            };

            var usernameEntry = new StyleEntry
            {
                WidthRequest = 300,
                AutomationId = "AdminAuthenticationPopUpUsername"
            };
            usernameEntry.SetValue(StyleEntry.WatermarkTextProperty, "Username");
            usernameEntry.SetValue(StyleEntry.KeyboardProperty, Keyboard.Plain);
            // Text passes through the StringCaseConverter resource with parameter "l". If no
            // resource has that key, the cast yields null and the binding runs with no converter.
            usernameEntry.SetBinding(StyleEntry.TextProperty, new Binding(
                "BindingContext.AdminUsername",
                converter: (IValueConverter)FindResource("StringCaseConverter"),
                converterParameter: "l",
                source: ShiftModeView));
            form.Children.Add(usernameEntry);

            var passwordEntry = new StyleEntry
            {
                WidthRequest = 300,
                AutomationId = "AdminAuthenticationPopUpPassword"
            };
            passwordEntry.SetValue(StyleEntry.WatermarkTextProperty, "Password");
            passwordEntry.SetValue(StyleEntry.KeyboardProperty, Keyboard.Plain);
            passwordEntry.SetValue(StyleEntry.IsPasswordProperty, true);
            passwordEntry.SetBinding(StyleEntry.TextProperty, new Binding("BindingContext.Password", source: ShiftModeView));
            form.Children.Add(passwordEntry);

            var validateButton = new RadButton
            {
                Text = "Validate",
                CornerRadius = 20,
                AutomationId = "AdminAuthenticationPopUpValidateButton"
            };
            validateButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.AdminLoginCommand", source: ShiftModeView));
            // Only Android gets an explicit height. Other platforms keep whatever height the style
            // provides.
            if (Device.RuntimePlatform == Device.Android)
            {
                validateButton.HeightRequest = 60;
            }
            // The style is assigned after HeightRequest, but a locally set value outranks a style
            // setter, so Android keeps 60.
            validateButton.Style = (Style)FindResource("FlatButtonGreenStyle");
            form.Children.Add(validateButton);

            root.Children.Add(form);

            return root;
        }
    }
}
