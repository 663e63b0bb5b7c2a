/*
 * Builds the card for one verification option and resolves resources for it. LoadOptionTemplate
 * nests a shadow, a rounded border and a two-column grid. The left column holds the option's icon
 * beside its text and masked value, and the right column holds an arrow glyph. A tap anywhere on
 * the shadow runs NextCommand from the nearest enclosing StackLayout's binding context, with the
 * option as parameter. Colors come from LookupResource, which prefers the page's resources over
 * the application's.
 */
#pragma warning disable 1591

using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views {
    
    
    /// <summary>
    /// Xaml class SELROZO.Anywhere.Views.MFA
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("MFA.xaml")]
    public partial class MFA : global::SELROZO.Anywhere.Common.Pages.BaseContentPage<global::SELROZO.Anywhere.ViewModels.MFAViewModel> {
        
        private object LoadOptionTemplate() {
            var shadow = new RadShadow {
                Color = (Color)LookupResource("PrimaryBlackColor"),
                ShadowOpacity = 0.12,
                BlurRadius = 8,
                CornerRadius = 10,
                AutomationId = "Shadow"
            };

            var tapGesture = new TapGestureRecognizer();
            // The nearest StackLayout above the card is the options list that hosts it.
            // NextCommand is therefore read from that list's binding context, the step, not from
            // the option bound to this card.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NextCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(StackLayout))));
            // The path "." passes the card's own binding context, the option, as the command
            // parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            shadow.GestureRecognizers.Add(tapGesture);

            // The border is requested 550 wide on every device, and the pale background fills the
            // 3-unit padding inside it.
            var border = new RadBorder {
                BorderThickness = new Thickness(0),
                CornerRadius = new Thickness(10),
                WidthRequest = 550,
                Padding = new Thickness(3),
                BackgroundColor = (Color)LookupResource("PrimaryLightBlueSelectedItemBGColor"),
                BorderColor = Color.Transparent
            };

            var optionGrid = new Grid {
                ColumnDefinitions = {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var optionStack = new StackLayout {
                Padding = new Thickness(10, 7),
                Spacing = new OnIdiom<double> { Phone = 20, Tablet = 25 },
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };

            var iconLabel = new Label {
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 24,
                TextColor = (Color)LookupResource("PrimaryBlueTextColor"),
                FontFamily = "FontAwesomeSolid",
                AutomationId = "MailOrMobileIcon"
            };
            iconLabel.SetBinding(Label.TextProperty, "Icon");
            // The icon gets a fixed width per platform so the text beside it lines up across
            // cards. On other platforms the width stays unset.
            if (Device.RuntimePlatform == Device.Android)
                iconLabel.WidthRequest = 27;
            else if (Device.RuntimePlatform == Device.iOS)
                iconLabel.WidthRequest = 24;
            optionStack.Children.Add(iconLabel);

            var textGrid = new Grid {
                RowSpacing = 2
            };

            var textLabel = new Label {
                TextColor = (Color)LookupResource("PrimaryBlueTextColor"),
                FontFamily = "RobotoBold",
                FontSize = new OnIdiom<double> { Phone = 14, Tablet = 16 },
                AutomationId = "EmailOrTextCodeToBoldLabel"
            };
            textLabel.SetBinding(Label.TextProperty, "Text");
            textGrid.Children.Add(textLabel);

            var maskedValueLabel = new Label {
                TextColor = (Color)LookupResource("MaskedBlackTextColor"),
                FontFamily = "RobotoRegular",
                FontSize = new OnIdiom<double> { Phone = 16, Tablet = 16 },
                AutomationId = "EmailIDOrPhoneNumberLabel"
            };
            maskedValueLabel.SetBinding(Label.TextProperty, "MaskedValue");
            // Row 1 puts the masked value under the option text in row 0, with 2 units of row
            // spacing between them.
            Grid.SetRow(maskedValueLabel, 1);
            textGrid.Children.Add(maskedValueLabel);

            optionStack.Children.Add(textGrid);
            optionGrid.Children.Add(optionStack);

            var arrowLabel = new Label {
                Text = "\uF061",
                TextColor = (Color)LookupResource("PrimaryBlueTextColor"),
                FontSize = 24,
                Padding = new Thickness(0, 0, 10, 0),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.End,
                FontFamily = "FontAwesomeSolid",
                AutomationId = "RightArrowIcon"
            };
            // The arrow sits in the auto-width column, and the star column gives the rest of the
            // width to the icon and text.
            Grid.SetColumn(arrowLabel, 1);
            optionGrid.Children.Add(arrowLabel);

            border.Content = optionGrid;
            shadow.Content = border;
            return shadow;
        }

        private object LookupResource(string key) {
            // Page resources are checked first and may be null. A key found in neither dictionary
            // makes the application indexer throw, and a value that is not a Color makes the
            // callers' casts throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
